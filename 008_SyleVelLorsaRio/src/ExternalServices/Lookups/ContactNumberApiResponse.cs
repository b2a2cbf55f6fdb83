/*
 * Unwraps a contact-number response from the document root into a ContactNumber. It reads
 * PhoneNumber and ApiError as strings through a private AutoMapper profile.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class ContactNumberApiResponse : RestResponseObject<RestRequestObject>
{
    protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
    {
        // "$" maps the whole JSON document as the source, not a nested property.
        configuration.StartPath = "$";
        configuration.Mapper.AddProfile(new AutoMapperProfile());
    }

    public ContactNumberApiResponse(ContactNumberApiRequest request, byte[] buffer, bool faulted, string reasonPhrase)
        : base(request, buffer, faulted, reasonPhrase) { }

    private class AutoMapperProfile : Profile
    {
        public AutoMapperProfile()
        {
            // ApiError comes from the body under its own key, just like PhoneNumber.
            CreateMap<JToken, Models.BusinessEntity.CommonLookup.ContactNumber>()
                .ForMember(destination => destination.PhoneNumber, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(ContactNumber.PhoneNumber))))
                .ForMember(destination => destination.ApiError, options => options.MapFrom(source => source.GetValueOrDefault<string>(nameof(ContactNumber.ApiError))));
        }
    }
}
