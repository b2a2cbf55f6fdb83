/*
 * Maps JSON entries, as string-to-JToken pairs, onto endorsement business objects. The AutoMapper
 * profile copies incident and coverage fields by looking up named properties in each entry's
 * value. The value resolver builds a driver's combined attribute flags by testing individual
 * tokens in the same value. In every mapping and check shown, only the pair's Value is read and
 * the string key is ignored.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using static SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.EndorsementVehicle;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

public partial class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
{
    private partial class AutomapperProfile : Profile
    {
        /// <summary>
        /// Registers the maps for the incident and coverage types. Each member is read by property
        /// name from the entry's JToken value, with no conversion step written here, so the
        /// conversion to the destination member types is left to AutoMapper.
        /// </summary>
        public AutomapperProfile()
        {
            // Driver extensions

            CreateMap<KeyValuePair<string, JToken>, EndorsementIncident>()
                .ForMember(dest => dest.Code, map => map.MapFrom(src => src.Value["AttributeCode"]))
                .ForMember(dest => dest.Created, map => map.MapFrom(src => src.Value["DateAdded"]))
                .ForMember(dest => dest.Convicted, map => map.MapFrom(src => src.Value["ConvictedDate"]))
                .ForMember(dest => dest.Reported, map => map.MapFrom(src => src.Value["IncidentDate"]))
                .ForMember(dest => dest.Points, map => map.MapFrom(src => src.Value["Points"]));

            // Vehicle extensions

            CreateMap<KeyValuePair<string, JToken>, EndorsementCoverage>()
                .ForMember(dest => dest.Code, map => map.MapFrom(src => src.Value["CoverageName"]))
                .ForMember(dest => dest.Limit, map => map.MapFrom(src => src.Value["Limit"]));
        }
    }

    private partial class AttributeValueResolver :
        IValueResolver<KeyValuePair<string, JToken>, EndorsementDriver, DriverAttributesFlag>
        ,
        IValueResolver<KeyValuePair<string, JToken>, EndorsementIncident, IncidentAttributesFlag>
        ,
        IValueResolver<KeyValuePair<string, JToken>, EndorsementQuestion, QuestionAttributesFlag>
        ,
        IValueResolver<KeyValuePair<string, JToken>, VehicleCoverageInfo, VehicleAttributesFlag>
        ,
       IValueResolver<KeyValuePair<string, JToken>, EndorsementVehicle, VehicleAttributesFlag>
        ,
        IValueResolver<KeyValuePair<string, JToken>, EndorsementGaragingAddress, AddressAttributesFlag>
        ,
        IValueResolver<KeyValuePair<string, JToken>, EndorsementCoverage, CoverageAttributesFlag>
    {
        /// <summary>
        /// Computes the driver flags only from the source token. Neither destination nor destMember
        /// is read, so any flags already on the driver are not merged into the result. Each check
        /// is independent and ORs in either one flag or None. A token that is absent gives null
        /// through the ?. chain, the comparison is then false, and no flag is added.
        /// </summary>
        public DriverAttributesFlag Resolve(KeyValuePair<string, JToken> source, EndorsementDriver destination, DriverAttributesFlag destMember, ResolutionContext context)
        {
            // Starting from None means an entry with none of the tested fields resolves to None.
            DriverAttributesFlag attributes = DriverAttributesFlag.None;

            // New + Cancelled + Deleted
            attributes |= source.Value.SelectToken("IsNew")?.Value<bool>() == true ? DriverAttributesFlag.New : DriverAttributesFlag.None;
            // The boolean checks compare to true, so a false value and an absent token both leave
            // the flag unset.
            attributes |= source.Value.SelectToken("IsCancelled")?.Value<bool>() == true ? DriverAttributesFlag.Cancelled : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("IsDeleted")?.Value<bool>() == true ? DriverAttributesFlag.Deleted : DriverAttributesFlag.None;

            // Gender
            attributes |= source.Value.SelectToken("Gender")?.Value<string>() == "M" ? DriverAttributesFlag.Male : DriverAttributesFlag.None;
            // Gender uses exact, case-sensitive equality, so at most one of Male, Female or
            // Virtual can be set. A lowercase "m" sets none of them.
            attributes |= source.Value.SelectToken("Gender")?.Value<string>() == "F" ? DriverAttributesFlag.Female : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("Gender")?.Value<string>() == "V" ? DriverAttributesFlag.Virtual : DriverAttributesFlag.None;

            // MaritalStatus
            attributes |= source.Value.SelectToken("MaritalStatus")?.Value<string>() == "S" ? DriverAttributesFlag.Single : DriverAttributesFlag.None;
            // MaritalStatus is also an exact single-letter match, so at most one marital flag is
            // set.
            attributes |= source.Value.SelectToken("MaritalStatus")?.Value<string>() == "M" ? DriverAttributesFlag.Married : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("MaritalStatus")?.Value<string>() == "P" ? DriverAttributesFlag.Separated : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("MaritalStatus")?.Value<string>() == "D" ? DriverAttributesFlag.Divorced : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("MaritalStatus")?.Value<string>() == "W" ? DriverAttributesFlag.Widowed : DriverAttributesFlag.None;

            // Relationship
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Named Insured") == true ? DriverAttributesFlag.NamedInsured : DriverAttributesFlag.None;
            // Relationship uses substring Contains, so one text can set several flags. For
            // example, "Spouse of Named Insured" sets both NamedInsured and Spouse.
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Spouse") == true ? DriverAttributesFlag.Spouse : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Parent") == true ? DriverAttributesFlag.Parent : DriverAttributesFlag.None;
            // Each Relationship check re-reads and re-converts the token. The order of these lines
            // does not matter, because OR is commutative.
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Child") == true ? DriverAttributesFlag.Child : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Relative") == true ? DriverAttributesFlag.Relative : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Employee") == true ? DriverAttributesFlag.Employee : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("Relationship")?.Value<string>()?.Contains("Individual") == true ? DriverAttributesFlag.Individual : DriverAttributesFlag.None;

            // Driver Status
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Relative") == true ? DriverAttributesFlag.Relative : DriverAttributesFlag.None;
            // Relative and Employee are also tested on Relationship. Because OR is idempotent, the
            // flag ends up set if either field contains the word, and setting it twice changes
            // nothing.
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Employee") == true ? DriverAttributesFlag.Employee : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Rated") == true ? DriverAttributesFlag.Rated : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Owner") == true ? DriverAttributesFlag.Owner : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Listed") == true ? DriverAttributesFlag.Listed : DriverAttributesFlag.None;
            // Contains with a string argument is an ordinal, case-sensitive match, so "non driver"
            // in lowercase would not set NonDriver.
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Non Driver") == true ? DriverAttributesFlag.NonDriver : DriverAttributesFlag.None;
            attributes |= source.Value.SelectToken("DriverStatus")?.Value<string>()?.Contains("Excluded") == true ? DriverAttributesFlag.Excluded : DriverAttributesFlag.None;

            // Returns the union of all matched flags, which AutoMapper then assigns to the
            // driver's attributes member.
            return attributes;
        }
    }
}
