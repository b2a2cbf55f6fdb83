/*
 * Turns a raw ad display response into AdDisplayInfo objects by putting an AutoMapper profile and
 * a JSON start path into the base response's unwrap configuration. The private profile reads each
 * field of an ad token by its JSON name. OnConfigureUnwrap hands the path and the profile to the
 * configuration and then runs the base hook.
 */
#nullable disable
using AutoMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity.Partner;
using SyleVel.LorsaRio.ExternalServices.Partner.Request;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Response
{
	public class MediaAlphaAdDisplayResponse : RestResponseObject<RestRequestObject>
	{
		private class AdDisplayProfile : Profile
		{
			/// <summary>
			/// JSONPath that selects the ads property at the root of the response.
			/// </summary>
			public string StartPath = "$.ads";

			public AdDisplayProfile()
			{
                // Each field is read by its JSON key with JToken.Value<T>, with bid as double and
                // ad_id as int; the keys are camelCase, except for ad_id.
                CreateMap<JToken, AdDisplayInfo>()
                    .ForMember(destination => destination.ImpressionTag, context => context.MapFrom(source => source.Value<string>("impressionTag")))
                    .ForMember(destination => destination.Bid, context => context.MapFrom(source => source.Value<double>("bid")))
                    .ForMember(destination => destination.ClickUrl, context => context.MapFrom(source => source.Value<string>("clickUrl")))
                    .ForMember(destination => destination.CallUrl, context => context.MapFrom(source => source.Value<string>("callUrl")))
                    .ForMember(destination => destination.AdId, context => context.MapFrom(source => source.Value<int>("ad_id")))
                    .ForMember(destination => destination.DisplayUrl, context => context.MapFrom(source => source.Value<string>("displayUrl")))
                    .ForMember(destination => destination.SmallImgUrl, context => context.MapFrom(source => source.Value<string>("smallImgUrl")))
                    .ForMember(destination => destination.MedImgUrl, context => context.MapFrom(source => source.Value<string>("medImgUrl")))
                    .ForMember(destination => destination.LrgImgUrl, context => context.MapFrom(source => source.Value<string>("lrgImgUrl")))
                    .ForMember(destination => destination.Description, context => context.MapFrom(source => source.Value<string>("description")))
                    .ForMember(destination => destination.Carrier, context => context.MapFrom(source => source.Value<string>("carrier")))
                    .ForMember(destination => destination.HeadLine, context => context.MapFrom(source => source.Value<string>("headline")))
                    ;
            }
		}

		protected override void OnConfigureUnwrap(RestResponseObject.UnwrapConfiguration configuration)
		{
			// A fresh profile is built on each call, and its StartPath field supplies the path, so
			// the path and the mapping always come from the same object.
			AdDisplayProfile adDisplayProfile = new AdDisplayProfile();
			configuration.StartPath = adDisplayProfile.StartPath;
			configuration.Mapper.AddProfile(adDisplayProfile);
			// Called last, so the path and the mapping are already set when the base hook runs.
			base.OnConfigureUnwrap(configuration);
		}

		/// <summary>
		/// Accepts only a MediaAlphaAdDisplayRequest, but passes it to a base typed on
		/// RestRequestObject.
		/// </summary>
		public MediaAlphaAdDisplayResponse(MediaAlphaAdDisplayRequest request, byte[] buffer, bool faulted, string reasonPhrase)
			: base(request, buffer, faulted, reasonPhrase)
		{
		}
	}
}
