/*
 * Converts a JSON reply listing active coverages into a GetAllCoveragesResponse through AutoMapper
 * profiles. OnConfigureUnwrap sets the unwrap start path to the "Value" token and adds the v2
 * profile to the configuration's mapper. The v2 profile splits the flat PrimaryCoverages array by
 * UnitNumber into policy-level and vehicle-level lists and takes AncillaryCoverages as one token.
 * A second profile, using the Schema paths, reads a layout where those lists sit in separate
 * nested objects.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.BusinessEntity.Coverages;

namespace SyleVel.LorsaRio.ExternalServices.Policies;

    /// <summary>
    /// Response type for ActiveCoveragesRequest whose only own logic is choosing the start path and
    /// mapping profile used to unwrap the body.
    /// </summary>
    public class ActiveCoveragesResponse : RestResponseObject<ActiveCoveragesRequest>
    {
        /// <summary>
        /// Maps a reply where every primary coverage lives in one array and each item carries its
        /// own UnitNumber.
        /// </summary>
        private class AutoMapperProfile_v2: AutoMapper.Profile
        {
            public AutoMapperProfile_v2()
            {
                // The filters route each PrimaryCoverages item by UnitNumber: an item with
                // UnitNumber 0 lands in PolicyLevelCoverages and one with UnitNumber 3 in
                // VehicleLevelCoverages. An item with a negative UnitNumber matches neither filter
                // and is dropped.
                CreateMap<JToken, GetAllCoveragesResponse>()
                    .ForMember(destination => destination.PolicyLevelCoverages, map => map.MapFrom(source => source.SelectTokens(PrimaryPolicyCoveragesPaths)))
                    .ForMember(destination => destination.VehicleLevelCoverages, map => map.MapFrom(source => source.SelectTokens(PrimaryVehicleCoveragesPaths)))
                    .ForMember(destination => destination.AncillaryCoverages, map => map.MapFrom(source => source.SelectToken(AncillaryCoveragesPath)))
                    ;

                // Status is a constant "Active" rather than a value read from the token.
                CreateMap<JToken, Coverage>()
                    .ForMember(destination => destination.CoverageName, map => map.MapFrom(source => source.SelectToken("CoverageName")))
                    .ForMember(destination => destination.CoverageDescription, map => map.MapFrom(source => source.SelectToken("CoverageDescription")))
                    .ForMember(destination => destination.CoverageType, map => map.MapFrom(source => source.SelectToken("CoverageType")))
                    .ForMember(destination => destination.EffectiveDate, map => map.MapFrom(source => source.SelectToken("EffectiveBeginDate")))
                    .ForMember(destination => destination.Limit, map => map.MapFrom(source => source.SelectToken("Limit.Display")))
                    .ForMember(destination => destination.Cost, map => map.MapFrom(source => source.SelectToken("Amount").Value<decimal>()))
                    .ForMember(destination => destination.AnnualPremium, map => map.MapFrom(source => source.SelectToken("AnnualPremium").Value<decimal>()))
                    .ForMember(destination => destination.PrintValue, map => map.MapFrom(source => source.SelectToken("PrintValue")))
                    .ForMember(destination => destination.PrintDisplay, map => map.MapFrom(source => source.SelectToken("PrintDisplay")))
                    .ForMember(destination => destination.Status, map => map.MapFrom(source => "Active"))
                    .ForMember(destination => destination.UnitNumber, map => map.MapFrom(source => source.SelectToken("LimitDeductible") == null ? 0 : source.SelectToken("LimitDeductible").Value<int>("Version")))
                    ;
            }

            /// <summary>
            /// JSONPath from the reply root to the object that the profile maps.
            /// </summary>
            public static readonly string ValuePath = "$.Value";
            public static readonly string AncillaryCoveragesPath = "AncillaryCoverages";
            public static readonly string PrimaryCoveragesPath = "PrimaryCoverages";
            public static readonly string PrimaryPolicyCoveragesPaths = $"{PrimaryCoveragesPath}[?(@.UnitNumber == 0)]";
            public static readonly string PrimaryVehicleCoveragesPaths = $"{PrimaryCoveragesPath}[?(@.UnitNumber > 0)]";
        }



        /// <summary>
        /// Maps a layout where policy and vehicle coverages are separate objects under
        /// PrimaryCoverages, and ancillary coverages are nested per entry.
        /// </summary>
        private class AutoMapperProfile : AutoMapper.Profile
        {
            public AutoMapperProfile()
            {
                CreateMap<JToken, GetAllCoveragesResponse>()
                    .ForMember(destination => destination.PolicyLevelCoverages, map => map.MapFrom(source => source.SelectToken(Schema.PrimaryPolicyCoveragesPath)))
                    .ForMember(destination => destination.VehicleLevelCoverages, map => map.MapFrom(source => source.SelectToken(Schema.PrimaryVehicleCoveragesPath)))
                    .ForMember(destination => destination.AncillaryCoverages, map => map.MapFrom(source => source.SelectTokens(Schema.AncillaryPolicyCoveragesPath)))
                    ;

                // Cost, premium and print fields are read from the nested Premium and
                // PolicyCoveragePrint objects. Status is copied from CoverageStatusCode, and
                // UnitNumber is not mapped.
                CreateMap<JToken, Coverage>()
                    .ForMember(destination => destination.CoverageName, map => map.MapFrom(source => source.SelectToken("CoverageName")))
                    .ForMember(destination => destination.CoverageDescription, map => map.MapFrom(source => source.SelectToken("CoverageDescription")))
                    .ForMember(destination => destination.CoverageType, map => map.MapFrom(source => source.SelectToken("CoverageType")))
                    .ForMember(destination => destination.EffectiveDate, map => map.MapFrom(source => source.SelectToken("EffectiveDate")))
                    .ForMember(destination => destination.Limit, map => map.MapFrom(source => source.SelectToken("Limit")))
                    .ForMember(destination => destination.Cost, map => map.MapFrom(source => source.SelectToken("Premium.Cost").Value<decimal>()))
                    .ForMember(destination => destination.AnnualPremium, map => map.MapFrom(source => source.SelectToken("Premium.AnnualPremium").Value<decimal>()))
                    .ForMember(destination => destination.PrintValue, map => map.MapFrom(source => source.SelectToken("PolicyCoveragePrint.PrintValue")))
                    .ForMember(destination => destination.PrintDisplay, map => map.MapFrom(source => source.SelectToken("PolicyCoveragePrint.PrintDisplay")))
                    .ForMember(destination => destination.Status, map => map.MapFrom(source => source.SelectToken("CoverageStatusCode")))
                    ;
            }
        }
        /// <summary>
        /// JSONPath strings built from shared prefixes, so renaming PrimaryCoveragesPath or
        /// AncillaryCoveragesPath changes every path derived from them.
        /// </summary>
        private static class Schema
        {
            public static readonly string ValuePath = "$.Value";

            public static readonly string PrimaryCoveragesPath = "PrimaryCoverages";
            public static readonly string AncillaryCoveragesPath = "AncillaryCoverages";

            public static readonly string PrimaryPolicyCoveragesPath = $"{PrimaryCoveragesPath}.PolicyCoverages";
            public static readonly string PrimaryVehicleCoveragesPath = $"{PrimaryCoveragesPath}.VehicleCoverages";

            /// <summary>
            /// Flattens the lists of all entries: [{PolicyCoverages:[a,b]},{PolicyCoverages:[c]}]
            /// yields a, b, c.
            /// </summary>
            public static readonly string AncillaryPolicyCoveragesPath = $"{AncillaryCoveragesPath}[*].PolicyCoverages[*]";
        }
        /// <summary>
        /// Chooses how the base class unwraps the body: its start path and the profile its mapper
        /// uses.
        /// </summary>
        protected override void OnConfigureUnwrap(RestResponseObject.UnwrapConfiguration configuration)
        {
            // The start path is taken from the v2 profile so that it matches the profile
            // registered on the next line.
            configuration.StartPath = AutoMapperProfile_v2.ValuePath;
            configuration.Mapper.AddProfile(new AutoMapperProfile_v2());
        }

        public ActiveCoveragesResponse(ActiveCoveragesRequest request) : base(request)
        {
        }

        /// <summary>
        /// Forwards the raw body bytes, the fault flag and the reason phrase to the base class
        /// unchanged.
        /// </summary>
        public ActiveCoveragesResponse(ActiveCoveragesRequest request, byte[] data, bool faulted, string reasonPhrase) : base(request, data, faulted, reasonPhrase)
        {
        }

    }
