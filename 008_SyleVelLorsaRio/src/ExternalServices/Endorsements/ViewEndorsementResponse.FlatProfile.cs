/*
 * Builds the AutoMapper rules that turn Json.NET tokens into endorsement entities: a policy, a
 * bundle, coverage info, and the vehicles, drivers, garaging addresses, incidents, coverages,
 * questions and history entries within them. Top-level objects are read from a plain JToken, and
 * most child entities from KeyValuePair<string, JToken>, which is what a JObject yields when it is
 * enumerated. Each rule pulls a named key out of the token. Some values are converted explicitly
 * through Json.NET casts or ToObject, and the rest are left for AutoMapper to convert to the
 * destination type. Nested members are handed over as raw tokens, so they only turn into entity
 * objects through the other maps in this profile.
 */
using System;
using SyleVel.LorsaRio.Interfaces.Endorsements;
using System.Collections.Generic;
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Response type tied to ViewEndorsementRequest through its base class; all of its code shown
    /// here is the nested mapping profile.
    /// </summary>
    public class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
    {
        
        /// <summary>
        /// Being private and nested, this profile can only be created by code inside
        /// ViewEndorsementResponse or by reflection-based profile discovery. Its maps exist only in
        /// a mapper configuration that includes it.
        /// </summary>
        private class AutomapperProfile : Profile
        {
            /// <summary>
            /// Registers every map in one pass, and the order of the CreateMap calls does not
            /// matter because AutoMapper resolves member types when the configuration is built.
            /// Some JSON keys differ from the property names, such as CreatedDate to
            /// CreatedDateTime, UpdatedDate to LastUpdatedDateTime and LStatDescription to OwnedBy,
            /// so renaming a key means editing the string here. The coverage-info maps build keys
            /// with nameof, so renaming one of those properties also changes the JSON key that is
            /// read. For Vehicles given as {"1": {...}, "2": {...}}, enumeration yields two pairs
            /// and each Value becomes one EndorsementVehicle, while the keys "1" and "2" are
            /// dropped. The bundle map passes the whole token to PolicyInfo, so the policy fields
            /// are read from the same object as BundleKey and QuoteId. Its ReverseMap also
            /// registers the EndorsementBundle to JToken direction.
            /// </summary>
            public AutomapperProfile() 
            {
                // Primary mapping: JToken (generic) -> EndorsementPolicy
                CreateMap<JToken, EndorsementPolicy>()
                    .ForMember(dest => dest.AccountNum, opt => opt.MapFrom(src => src["AccountNum"]))
                    .ForMember(dest => dest.EndorsementNum, opt => opt.MapFrom(src => (int)src["EndorsementNum"]))
                    .ForMember(dest => dest.Id, opt => opt.MapFrom(src => (int)src["Id"]))
                    .ForMember(dest => dest.EndorsementType, opt => opt.MapFrom(src => src["EndorsementType"]))
                    .ForMember(dest => dest.IssueDate, opt => opt.MapFrom(src => src["IssueDate"].ToObject<DateTime>()))
                    .ForMember(dest => dest.CreatedDateTime, opt => opt.MapFrom(src => src["CreatedDate"].ToObject<DateTime>()))
                    .ForMember(dest => dest.LastUpdatedDateTime, opt => opt.MapFrom(src => src["UpdatedDate"].ToObject<DateTime>()))
                    .ForMember(dest => dest.PlanName, opt => opt.MapFrom(src => src["PlanName"]))
                    .ForMember(dest => dest.PlanType, opt => opt.MapFrom(src => src["PlanType"]))
                    .ForMember(dest => dest.CompanyName, opt => opt.MapFrom(src => src["CompanyName"]))
                    .ForMember(dest => dest.StateProvinceCode, opt => opt.MapFrom(src => (string)src["StateProvinceCode"]))
                    .ForMember(dest => dest.DiscountsApplied, opt => opt.MapFrom(src => (int)src["DiscountsApplied"]))
                    .ForMember(dest => dest.Vehicles, opt => opt.MapFrom(src => src["Vehicles"]))
                    .ForMember(dest => dest.Drivers, opt => opt.MapFrom(src => src["Drivers"]))
                    .ForMember(dest => dest.GaragingAddress, opt => opt.MapFrom(src => src["GaragingAddress"]));

                // Supporting mapping: KeyValuePair<string, JToken> -> EndorsementVehicle
                CreateMap<KeyValuePair<string, JToken>, EndorsementVehicle>()
                    .ForMember(dest => dest.UnitNum, opt => opt.MapFrom(src => src.Value["UnitNum"]))
                    .ForMember(dest => dest.VehicleYear, opt => opt.MapFrom(src => src.Value["VehicleYear"]))
                    .ForMember(dest => dest.Make, opt => opt.MapFrom(src => src.Value["Make"]))
                    .ForMember(dest => dest.Model, opt => opt.MapFrom(src => src.Value["Model"]))
                    .ForMember(dest => dest.VIN, opt => opt.MapFrom(src => src.Value["VIN"]))
                    .ForMember(dest => dest.GaragingAddressId, opt => opt.MapFrom(src => src.Value["GaragingAddressId"]))
                    .ForMember(dest => dest.OwnedBy, opt => opt.MapFrom(src => src.Value["LStatDescription"]))
                    .ForMember(dest => dest.Coverages, opt => opt.MapFrom(src => src.Value["Coverages"]))
                    .ForMember(dest => dest.IsInconsistent, opt => opt.MapFrom(src => src.Value["IsInconsistent"]))
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));

                // Additional supporting mapping: JToken -> PolicyCoverageInfo
                CreateMap<JToken, PolicyCoverageInfo>()
                    .ForMember(d => d.Name, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.Name)]))
                    .ForMember(d => d.LocationNumber, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.LocationNumber)]))
                    .ForMember(d => d.AddlInsuredNum, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.AddlInsuredNum)]))
                    .ForMember(d => d.AddlInsuredType, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.AddlInsuredType)]))
                    .ForMember(d => d.AdditionalInsuredAddress, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.AdditionalInsuredAddress)]))
                    .ForMember(d => d.City, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.City)]))
                    .ForMember(d => d.State, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.State)]))
                    .ForMember(d => d.Zip, opt => opt.MapFrom(t => t[nameof(PolicyCoverageInfo.Zip)]));

                // Additional supporting mapping: KeyValuePair<string, JToken> -> VehicleCoverageInfo
                CreateMap<KeyValuePair<string, JToken>, VehicleCoverageInfo>()
                    .ForMember(d => d.Key, opt => opt.MapFrom(t => t.Value[nameof(VehicleCoverageInfo.Key)]))
                    .ForMember(d => d.Value, opt => opt.MapFrom(t => t.Value[nameof(VehicleCoverageInfo.Value)]))
                    .ForMember(d => d.Group, opt => opt.MapFrom(t => t.Value[nameof(VehicleCoverageInfo.Group)]))
                    .ForMember(d => d.Type, opt => opt.MapFrom(t => t.Value[nameof(VehicleCoverageInfo.Type)]))
                    .ForMember(d => d.IsAvailable, opt => opt.MapFrom(t => t.Value[nameof(VehicleCoverageInfo.IsAvailable)]))
                    .ForMember(d => d.SortOrder, opt => opt.MapFrom(t => t.Value[nameof(VehicleCoverageInfo.SortOrder)]))
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));

                // Mapping from JToken to EndorsementBundle
                CreateMap<JToken, EndorsementBundle>()
                    .ForMember(dest => dest.BundleKey, opt => opt.MapFrom(src => src["BundleKey"]))
                    .ForMember(dest => dest.AccountNumber, opt => opt.MapFrom(src => (string)src["AccountNumber"]))
                    .ForMember(dest => dest.QuoteId, opt => opt.MapFrom(src => src["QuoteId"].ToObject<Guid>()))
                    .ForMember(dest => dest.EndorsementNumber, opt => opt.MapFrom(src => (int)src["EndorsementNumber"]))
                    .ForMember(dest => dest.PolicyInfo, opt => opt.MapFrom(src => src))
                    .ReverseMap();
                // Supporting mapping: KeyValuePair<string, JToken> -> EndorsementGaragingAddress
                CreateMap<KeyValuePair<string, JToken>, EndorsementGaragingAddress>()
                    .ForMember(dest => dest.AddressLine1, opt => opt.MapFrom(src => src.Value["AddressLine1"]))
                    .ForMember(dest => dest.AddressLine2, opt => opt.MapFrom(src => src.Value["AddressLine2"]))
                    .ForMember(dest => dest.City, opt => opt.MapFrom(src => src.Value["City"]))
                    .ForMember(dest => dest.State, opt => opt.MapFrom(src => src.Value["State"]))
                    .ForMember(dest => dest.Zip, opt => opt.MapFrom(src => src.Value["Zip"]))
                    .ForMember(dest => dest.CountryCode, opt => opt.MapFrom(src => src.Value["CountryCode"]))
                    .ForMember(dest => dest.GaragingAddressId, opt => opt.MapFrom(src => src.Value["GaragingAddressId"]))
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));

                // Reads each driver from the value of one object entry and ignores the entry's
                // key. DOB and LicensedDate are converted with ToObject<DateTime>, so they need a
                // value Json.NET can parse as a date. Incidents stays a raw token and depends on
                // the EndorsementIncident map below to become entity objects.
                CreateMap<KeyValuePair<string, JToken>, EndorsementDriver>()
                    .ForMember(dest => dest.DOB, opt => opt.MapFrom(src => src.Value["DOB"].ToObject<DateTime>()))
                    .ForMember(dest => dest.LicenseNum, opt => opt.MapFrom(src => src.Value["LicenseNum"]))
                    .ForMember(dest => dest.AgeLicensed, opt => opt.MapFrom(src => src.Value["AgeLicensed"]))
                    .ForMember(dest => dest.Incidents, opt => opt.MapFrom(src => src.Value["Incidents"]))
                    .ForMember(dest => dest.GenderCode, opt => opt.MapFrom(src => src.Value["GenderCode"]))
                    .ForMember(dest => dest.MaritalStatusCode, opt => opt.MapFrom(src => src.Value["MaritalStatusCode"]))
                    .ForMember(dest => dest.LicensedDate, opt => opt.MapFrom(src => src.Value["LicensedDate"].ToObject<DateTime>()))
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));


                // Maps one incident entry, converting both IncidentDate and IncidentDateString
                // with ToObject<DateTime>. Points and IncidentType are passed through as tokens
                // for AutoMapper to convert to their property types.
                CreateMap<KeyValuePair<string, JToken>, EndorsementIncident>()
                    .ForMember(dest => dest.IncidentType, opt => opt.MapFrom(src => src.Value["IncidentType"]))
                    .ForMember(dest => dest.IncidentDate, opt => opt.MapFrom(src => src.Value["IncidentDate"].ToObject<DateTime>()))
                    .ForMember(dest => dest.IncidentDateString, opt => opt.MapFrom(src => src.Value["IncidentDateString"].ToObject<DateTime>()))
                    .ForMember(dest => dest.Points, opt => opt.MapFrom(src => src.Value["Points"]))
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));
                
                // Only the description, help text and attributes come from the token. Any other
                // EndorsementCoverage members get no explicit rule here, so they fall back to
                // AutoMapper's default name matching against the KeyValuePair source.
                CreateMap<KeyValuePair<string, JToken>, EndorsementCoverage>()
                    .ForMember(dest => dest.CoverageDescription, opt => opt.MapFrom(src => src.Value["CoverageDescription"]))
                    .ForMember(dest => dest.CoverageHelpText, opt => opt.MapFrom(src => src.Value["CoverageHelpText"]))
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));

                // Value is read from the EndorseDecimalYesNoValue key, not from a key named Value.
                // DecimalValue and IntegerValue are marked Ignore, so this map never fills them
                // and they keep whatever the destination object already holds. DefaultValue goes
                // through ToObject<object>, so the member receives Json.NET's conversion of the
                // token rather than the token itself.
                CreateMap<KeyValuePair<string, JToken>, EndorsementQuestion>()
                    .ForMember(dest => dest.QuestionType, opt => opt.MapFrom(src => src.Value["QuestionType"]))
                    .ForMember(dest => dest.QuestionCode, opt => opt.MapFrom(src => src.Value["QuestionCode"]))
                    .ForMember(dest => dest.ObjectId, opt => opt.MapFrom(src => src.Value["ObjectId"]))
                    .ForMember(dest => dest.DefaultValue, opt => opt.MapFrom(src => src.Value["DefaultValue"].ToObject<object>()))
                    .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Value["EndorseDecimalYesNoValue"]))
                    .ForMember(dest => dest.DecimalValue, opt => opt.Ignore())
                    .ForMember(dest => dest.IntegerValue, opt => opt.Ignore())
                    .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.Value["Attributes"]));

                // Every member here except LastOpeDateString is converted explicitly with
                // ToObject, to decimal or DateTime. LastOpeDateString comes from the OpeDate key
                // through a string cast, so the property keeps the JSON text unparsed.
                CreateMap<KeyValuePair<string, JToken>, EndorsementHistoryInfo>()
                    .ForMember(dest => dest.Ope5PointCreditUsageCount, opt => opt.MapFrom(src => src.Value["Ope5PointCreditUsageCount"].ToObject<decimal>()))
                    .ForMember(dest => dest.OpePointsCredited, opt => opt.MapFrom(src => src.Value["OpePointsCredited"].ToObject<DateTime>()))
                    .ForMember(dest => dest.LastOpeCreditedDate, opt => opt.MapFrom(src => src.Value["LastOpeCreditedDate"].ToObject<DateTime>()))
                    .ForMember(dest => dest.LastOpeDateString, opt => opt.MapFrom(src => (string)src.Value["OpeDate"]))
                    .ForMember(dest => dest.Ope5PointCreditsEarnedCount, opt => opt.MapFrom(src => src.Value["Ope5PointCreditsEarnedCount"].ToObject<decimal>()));
            }
        }
    }
}
