/*
 * Turns a Polk vehicle lookup reply into lookup items. While unwrapping, the response registers a
 * mapping profile built from its request's lookup option and then lets the base type continue. The
 * profile picks the JSON field names for each item's key and display name. Only the make lookup
 * has field names defined, "AbbreviatedMake" and "FullMake"; every other option yields empty
 * paths.
 */
#region Using Directives


using AutoMapper;
using Newtonsoft.Json.Linq;

using SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.Enums;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents the <see cref="RestResponseObject{TRequest}"/> implementation used for vehicle lookup services.
	/// </summary>
	public class PolkLookupResponse
		: RestResponseObject<PolkLookupRequest>
	{
		#region Methods

		#region OnConfigureUnwrap Method

		/// <summary>
		/// The profile is added before the base method runs, so it is already registered on the
		/// mapper for whatever the base configuration does next.
		/// </summary>
		protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
		{
			VehicleLookupAutoMapperProfile profile = new(this.Request.LookupOption);

			configuration.Mapper.AddProfile(profile);

			base.OnConfigureUnwrap(configuration);
		}
		#endregion

		#endregion
		#region Constructors

		#region VehicleLookupResponse Constructors

		/// <summary>
		/// Takes the request and the body bytes; no fault flag or reason is passed.
		/// </summary>
		public PolkLookupResponse(PolkLookupRequest request, byte[] data)
			: base(request, data)
		{}

		/// <summary>
		/// Forwards the fault flag and reason message to the base along with the bytes.
		/// </summary>
		public PolkLookupResponse(PolkLookupRequest request, byte[] data, bool faulted, string reasonMessage)
			: base(request, data, faulted, reasonMessage)
		{}
		#endregion
		#endregion

		#region Classes

		#region VehicleLookupAutoMapperProfile Class

		/// <summary>
		/// Represents the <see cref="Profile"/> implementation used for creating <see cref="AutoMapper.IMapper"/> instances that are configured for VIN service vehicle lookup responses.
		/// </summary>
		protected class VehicleLookupAutoMapperProfile
			: Profile
		{
			#region Properties

			#region KeyPath Property

			/// <summary>
			/// The field that supplies each item's Key.
			/// </summary>
			public string KeyPath
			{
				get
				{
					if (this.LookupOption == CommonLookupOption.VehicleMake)
					{
						return "AbbreviatedMake";
					}

					return string.Empty;
				}
			}
			#endregion

			#region DisplayNamePath Property

			/// <summary>
			/// The field that supplies each item's DisplayName.
			/// </summary>
			public string DisplayNamePath 
			{
				get
				{
					if (this.LookupOption == CommonLookupOption.VehicleMake)
					{
						return "FullMake";
					}

					return string.Empty;
				}
			}
			#endregion

			#region LookupOption Property

			/// <summary>
			/// Set before CreateMap runs, and read later by both path properties.
			/// </summary>
			private CommonLookupOption LookupOption { get; set; }
			#endregion

			#endregion
			#region Constructors

			#region VehicleLookupAutoMapperProfile Constructors

			public VehicleLookupAutoMapperProfile(CommonLookupOption option)
			{
				this.LookupOption = option;

				// The lambdas read KeyPath and DisplayNamePath on each mapping through the
				// captured instance, so both paths follow LookupOption. Example: for VehicleMake,
				// Key comes from source["AbbreviatedMake"] and DisplayName from
				// source["FullMake"].
				this.CreateMap<Newtonsoft.Json.Linq.JToken, LookupItemInfo>()
					.ForMember(destination => destination.Key, input => input.MapFrom(source => source[this.KeyPath]))
					.ForMember(destination => destination.DisplayName, input => input.MapFrom(source => source[this.DisplayNamePath]))
					;
			}

			#endregion

			#endregion
		}
		#endregion

		#endregion
	}
}
