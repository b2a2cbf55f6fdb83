/*
 * Maps an available-coverages JSON response into LookupItemInfo and AvailableCoverageInfo objects,
 * reading string fields by matching key names. The profile owns its root path, and
 * OnConfigureUnwrap copies that path into the configuration before registering the same profile
 * with the mapper.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class AvailableCoveragesResponse : RestResponseObject<AvailableCoveragesRequest>
{
    protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
    {
        // One instance both supplies StartPath and is registered, so the path and the maps always
        // come from the same profile.
        AutomapperProfile profile = new();
        configuration.StartPath = profile.RootPath;
        configuration.Mapper.AddProfile(profile);
    }

    /// <summary>
    /// Builds a response from the request alone, with no body, fault flag or reason.
    /// </summary>
    public AvailableCoveragesResponse(AvailableCoveragesRequest request) : base(request) { }

    public AvailableCoveragesResponse(AvailableCoveragesRequest request, byte[] data, bool faulted, string reasonPhrase)
        : base(request, data, faulted, reasonPhrase) { }

    private class AutomapperProfile : Profile
    {
        public string RootPath { get; private set; } 
        public AutomapperProfile()
        {
            // "$" is the JSON root, so unwrapping starts at the whole document rather than at a
            // nested property.
            RootPath = "$";

            // Key, Category and DisplayName are each read as a string with GetValueOrDefault under
            // the property's own name.
            CreateMap<JToken, LookupItemInfo>()
                .ForMember(destination => destination.Key, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(LookupItemInfo.Key))))
                .ForMember(destination => destination.Category, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(LookupItemInfo.Category))))
                .ForMember(destination => destination.DisplayName, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(LookupItemInfo.DisplayName))));
            // This is a second map from the same JToken source, so the response can also be
            // unwrapped as AvailableCoverageInfo, with Name in place of DisplayName.
            CreateMap<JToken, AvailableCoverageInfo>()
                .ForMember(destination => destination.Key, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(AvailableCoverageInfo.Key))))
                .ForMember(destination => destination.Category, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(AvailableCoverageInfo.Category))))
                .ForMember(destination => destination.Name, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(AvailableCoverageInfo.Name))));
        }
    }
}
