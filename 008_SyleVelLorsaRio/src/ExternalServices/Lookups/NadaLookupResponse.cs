/*
 * Turns a NADA lookup reply into lookup items. While unwrapping, the response builds a mapping
 * profile from the lookup option of its own request and registers it on the mapper. The profile
 * decides which JSON field becomes each item's key: "Make" for vehicle makes and "Value" for every
 * other option. Both cases take the display name from "Description".
 */
#region Using Directives

using AutoMapper;
using Newtonsoft.Json.Linq;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents the <see cref="RestResponseObject{TRequest}"/> implementation used for NADA vehicle lookups.
	/// </summary>
	public class NadaLookupResponse
		: RestResponseObject<NadaLookupRequest>
	{
		#region Methods

		#region OnConfigureUnwrap Method

		/// <summary>
		/// Runs during unwrapping and registers a profile built for this request's lookup option,
		/// so the same raw reply maps differently per option.
		/// </summary>
		protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
		{
			NadaResponseAutoMapperProfile profile = new(this.Request.LookupOption);

			configuration.Mapper.AddProfile(profile);
		}
		#endregion

		#endregion
		#region Constructors

		#region NadaLookupResponse Constructors

		/// <summary>
		/// Takes the request and the body bytes; no fault flag or reason is passed.
		/// </summary>
		public NadaLookupResponse(NadaLookupRequest request, byte[] buffer)
			: base(request, buffer)
		{}

		public NadaLookupResponse(NadaLookupRequest request, byte[] buffer, bool faulted, string faultReason)
			: base(request, buffer, faulted, faultReason)
		{}
		#endregion

		#endregion
		#region Classes

		#region NadaResponseAutoMapperProfile Class

		/// <summary>
		/// Represents the <see cref="Profile"/> implementation used for creating <see cref="AutoMapper.IMapper"/> instances that are configured for NADA service lookup responses.
		/// </summary>
		protected class NadaResponseAutoMapperProfile
			: Profile
		{
			#region Properties

			#region LookupOption Property

			/// <summary>
			/// The option the map was built for; it is set once in the constructor.
			/// </summary>
			public Models.Enums.CommonLookupOption LookupOption { get; private set; }
			#endregion

			#endregion
			#region Constructors

			#region NadaResponseAutoMapperProfile Constructors

			public NadaResponseAutoMapperProfile(Models.Enums.CommonLookupOption option)
			{
				LookupOption = option;

				// This condition and the next are exact opposites, so exactly one
				// JToken-to-LookupItemInfo map is created for any option.
				if (LookupOption != Models.Enums.CommonLookupOption.VehicleMake)
				{
					this.CreateMap<JToken, Models.BusinessEntity.CommonLookup.LookupItemInfo>()
						.ForMember(destination => destination.Key, map => map.MapFrom(source => source["Value"]))
						.ForMember(destination => destination.DisplayName, map => map.MapFrom(source => source["Description"]))
						;
				}

				// Example: for VehicleMake, a token with Make and Description fields yields Key
				// from Make and DisplayName from Description.
				if (LookupOption == Models.Enums.CommonLookupOption.VehicleMake)
				{
					this.CreateMap<JToken, Models.BusinessEntity.CommonLookup.LookupItemInfo>()
						.ForMember(destination => destination.Key, map => map.MapFrom(source => source["Make"]))
						.ForMember(destination => destination.DisplayName, map => map.MapFrom(source => source["Description"]))
						;
				}
			}
			#endregion

			#endregion
		}
		#endregion

		#endregion
	}
}
