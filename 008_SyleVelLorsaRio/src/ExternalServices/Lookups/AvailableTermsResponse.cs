/*
 * Unwraps an available-terms response into LookupItemInfo items. Only the mapping profile is
 * registered, and StartPath keeps whatever value the base configuration carries.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class AvailableTermsResponse : RestResponseObject<AvailableTermsRequest>
{
    protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
    {
        configuration.Mapper.AddProfile(new AutoMapperProfile());
    }

    public AvailableTermsResponse(AvailableTermsRequest request, byte[] buffer, bool faulted, string faultReason)
        : base(request, buffer, faulted, faultReason) { }

    private class AutoMapperProfile : Profile
    {
        public AutoMapperProfile()
        {
            // Only Key and DisplayName are read, each as a string from the key of the same name.
            // Category stays unmapped in this lookup.
            CreateMap<JToken, LookupItemInfo>()
                .ForMember(destination => destination.Key, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(LookupItemInfo.Key))))
                .ForMember(destination => destination.DisplayName, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(LookupItemInfo.DisplayName))));
        }
    }
}
