/*
 * Turns a JSON response into ProhibitedRiskRiskInfo objects. OnConfigureUnwrap points unwrapping
 * at the AvailableApplicantRisks array nested under Value and registers a private AutoMapper
 * profile. That profile builds each object from one JSON element, reading every field from the key
 * that has the same name as the destination property. The constructor only hands the request, raw
 * bytes, fault flag and reason phrase to the base response.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class ApplicantRiskResponse : RestResponseObject<RestRequestObject>
{
    protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
    {
        // This is a JSONPath expression from the root "$", so only the elements under
        // Value.AvailableApplicantRisks are mapped and the outer wrapper is skipped.
        configuration.StartPath = "$.Value.AvailableApplicantRisks";
        configuration.Mapper.AddProfile(new AutoMapperProfile());
    }

    public ApplicantRiskResponse(ApplicantRiskRequest request, byte[] buffer, bool faulted, string reasonPhrase)
        : base(request, buffer, faulted, reasonPhrase) { }

    private class AutoMapperProfile : Profile
    {
        public AutoMapperProfile()
        {
            // Each member reads the JToken indexer with nameof of the destination property.
            // Renaming a property on ProhibitedRiskRiskInfo therefore changes the JSON key that is
            // read. Unlike the other lookups here, this map does not use GetValueOrDefault.
            CreateMap<JToken, ProhibitedRiskRiskInfo>()
                .ForMember(destination => destination.ApplicantRiskType, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.ApplicantRiskType)]))
                .ForMember(destination => destination.ApplicantRiskTypeDescription, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.ApplicantRiskTypeDescription)]))
                .ForMember(destination => destination.DisplayOrder, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.DisplayOrder)]))
                .ForMember(destination => destination.DisplayText, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.DisplayText)]))
                .ForMember(destination => destination.EffectiveDate, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.EffectiveDate)]))
                .ForMember(destination => destination.ExpirationDate, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.ExpirationDate)]))
                .ForMember(destination => destination.FirmId, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.FirmId)]))
                .ForMember(destination => destination.Product, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.Product)]))
                .ForMember(destination => destination.ProductVersion, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.ProductVersion)]))
                .ForMember(destination => destination.State, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.State)]))
                .ForMember(destination => destination.SubProduct, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.SubProduct)]))
                .ForMember(destination => destination.QuestionId, options => options.MapFrom(source => source[nameof(ProhibitedRiskRiskInfo.QuestionId)]));
        }
    }
}
