/*
 * Turns a violations lookup reply into lookup items. While unwrapping, the response builds a
 * private mapping profile from its request's lookup type and category. It sets the unwrap start
 * path from that profile and registers the profile on the mapper. Each JSON token maps to an item
 * whose key and display name are read by JSON path, and every item gets the request's category.
 * Only description lookups have field paths defined: "AttributeCode" for the key and "Description"
 * for the display name.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AutoMapper;

using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents an invocation response for <see cref="ViolationsLookupRequest"/> requests.
	/// </summary>
	public class ViolationsLookupResponse
		: RestResponseObject<ViolationsLookupRequest>
	{
		#region Methods

		/// <summary>
		/// The profile is built before the start path is set, because RootPath comes from it. Here
		/// RootPath is always empty, so unwrapping starts from that empty path.
		/// </summary>
		protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
		{
			AutoMapperProfile profile = new(this.Request.LookupType, this.Request.Category);

			configuration.StartPath = profile.RootPath;
			configuration.Mapper.AddProfile(profile);
		}

		#endregion
		#region Constructors

		#region ViolationsLookupResponse Constructors

		/// <summary>
		/// Initializes new instances of the <see cref="ViolationsLookupResponse"/> class using the specified object.
		/// </summary>
		public ViolationsLookupResponse(ViolationsLookupRequest request)
			: base(request)
		{}

		/// <summary>
		/// Forwards the body bytes, fault flag and reason phrase to the base unchanged.
		/// </summary>
		public ViolationsLookupResponse(ViolationsLookupRequest request, byte[] data, bool faulted, string reasonPhrase)
			: base(request, data, faulted, reasonPhrase)
		{}
		#endregion

		#region AutoMapperProfile Class

		/// <summary>
		/// Represents the <see cref="Profile"/> implementation used for creating <see cref="AutoMapper.IMapper"/> instances that are configured for violations service message responses.
		/// </summary>
		private class AutoMapperProfile
			: Profile
		{
			#region Properties

			#region LookupType Property

			/// <summary>
			/// Fixed in the constructor, and decides both field paths.
			/// </summary>
			public ViolationLookupType LookupType { get; private set; }

			#endregion

			#region Category Property

			/// <summary>
			/// Copied from the request and stamped onto every mapped item.
			/// </summary>
			public string Category { get; set; }
			#endregion

			#region KeyPath Property

			/// <summary>
			/// The JSON path of each item's key; only description lookups define one.
			/// </summary>
			public string KeyPath
			{
				get
				{
					if (this.LookupType == ViolationLookupType.Descriptions)
					{
						return "AttributeCode";
					}

					return string.Empty;
				}
			}
			#endregion

			#region DisplayNamePath Property

			/// <summary>
			/// The JSON path of each item's display name; only description lookups define one.
			/// </summary>
			public string DisplayNamePath
			{
				get
				{
					if (this.LookupType == ViolationLookupType.Descriptions)
					{
						return "Description";
					}

					return string.Empty;
				}
			}
			#endregion

			#region RootPath Property

			/// <summary>
			/// Always empty, whatever the lookup type or category.
			/// </summary>
			public string RootPath
			{
				get
				{
					return string.Empty;
				}
			}
			#endregion
			#endregion
			#region Constructors

			#region AutoMapperProfile Constructors
			public AutoMapperProfile(ViolationLookupType lookupType, string category)
			{
				this.LookupType = lookupType;
				this.Category = category;

				// Example: for a Descriptions lookup with category C, a token
				// {"AttributeCode":"A","Description":"D"} maps to Key A, DisplayName D and
				// Category C.
				this.CreateMap<Newtonsoft.Json.Linq.JToken, LookupItemInfo>()
					.ForMember(destination => destination.Key, map =>
					{
						// If the path finds no token, the precondition skips the member and leaves
						// Key unset instead of mapping a missing value.
						map.PreCondition(source => source.SelectToken(this.KeyPath) != null);
						map.MapFrom(source => source.SelectToken(this.KeyPath));
					})
					.ForMember(destination => destination.DisplayName, map =>
					{
						// The same guard applies to DisplayName: it is left unset when the path
						// finds nothing.
						map.PreCondition(source => source.SelectToken(this.DisplayNamePath) != null);
						map.MapFrom(source => source.SelectToken(this.DisplayNamePath));
					})
					.ForMember(destination => destination.Category, map => map.MapFrom(source => this.Category))
					;
			}
			#endregion

			#endregion
		}
		#endregion
		#endregion
	}
}
