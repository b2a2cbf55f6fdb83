/*
 * Turns a dynamic lookup response into LookupItemInfo entries. Before unwrapping, a profile is
 * built from the request's lookup option, and its TokenPath becomes the unwrap start path. Its
 * key, category and display name paths tell the map which child token feeds each field. Options
 * without a specific case fall back to defaults, such as "Value" for the key and "Text" for the
 * display name.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Models.Utility;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class DynamicLookupResponse : RestResponseObject<DynamicLookupRequest>
{
	#region Overrides

	/// <inheritdoc />
	protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
	{
		// The profile depends on the request's option, so a new one is created for each response.
		var mapper = new DynamicLookupAutoMapperProfile(Request.LookupOption);
		configuration.StartPath = mapper.TokenPath!;
		configuration.Mapper.AddProfile(mapper);
	}

	#endregion

	#region Constructor

	/// <inheritdoc cref="DynamicLookupResponse" />
	public DynamicLookupResponse(DynamicLookupRequest request, byte[] data)
		: base(request, data)
	{ }

	/// <inheritdoc cref="DynamicLookupResponse" />
	public DynamicLookupResponse(DynamicLookupRequest request, byte[] data, bool faulted, string reasonMessage)
		: base(request, data, faulted, reasonMessage)
	{ }

	#endregion

	protected class DynamicLookupAutoMapperProfile : Profile
	{
		/// <summary>
		/// Assigned only in the constructor, before the maps are created. The path properties below
		/// switch on it each time they are read.
		/// </summary>
		public CommonLookupOption LookupOption { get; private set; }

		/// <summary>
		/// For DriverAssignment and VehicleCategory, the key and display name paths are both empty
		/// strings, so Key and DisplayName are selected with the same path.
		/// </summary>
		public string? KeyPath
		{
			get
			{
				switch (LookupOption)
				{
					case CommonLookupOption.DriverAssignment:
					case CommonLookupOption.VehicleCategory:
						return string.Empty;

					case CommonLookupOption.DiscountOption:
						return "DiscountId";

					case CommonLookupOption.VehicleType:
						return "Code";

					case CommonLookupOption.Antitheft:
						return "AntiTheftLevel";

					case CommonLookupOption.Incident:
					case CommonLookupOption.Violation:
						return "AttributeCode";

					default:
						return "Value";
				}
			}
		}

		/// <summary>
		/// Only DiscountOption and Violation have a category path. Every other option yields null.
		/// </summary>
		public string? CategoryPath
		{
			get
			{
				switch (LookupOption)
				{
					case CommonLookupOption.DiscountOption:
						return "DiscountLevel";

					case CommonLookupOption.Violation:
						return "Category";

					default:
						return null;
				}
			}
		}

		public string? DisplayNamePath
		{
			get
			{
				switch (LookupOption)
				{
					case CommonLookupOption.DriverAssignment:
					case CommonLookupOption.VehicleCategory:
						return string.Empty;

					case CommonLookupOption.RelationshipStatus:
					case CommonLookupOption.State:
					case CommonLookupOption.DiscountOption:
					case CommonLookupOption.Incident:
					case CommonLookupOption.LienHolderType:
					case CommonLookupOption.Gender:
					case CommonLookupOption.VehicleType:
					case CommonLookupOption.OwnershipType:
					case CommonLookupOption.TextingCampaign:
						return "Description";

					case CommonLookupOption.Violation:
						return "RequiredDriverLevelShort";

					case CommonLookupOption.PrimaryUsage:
						return "Display";

					case CommonLookupOption.DriverLicenseStatus:
						return "DisplayString";

					case CommonLookupOption.Antitheft:
						return "AntiTheft";

					default:
						return "Text";
				}
			}
		}

		/// <summary>
		/// Selects the member under Value that holds the items, for example ".Value.Violations" for
		/// Violation. Options without a case start at ".Value".
		/// </summary>
		public string? TokenPath
		{
			get
			{
				switch (LookupOption)
				{
					case CommonLookupOption.DriverStatus:
						return ".Value.DriverStatuses";

					case CommonLookupOption.MaritalStatus:
						return ".Value.MaritalStatusesView";

					case CommonLookupOption.DriverLicenseStatus:
						return ".Value.Options";

					case CommonLookupOption.RelationshipStatus:
					case CommonLookupOption.State:
					case CommonLookupOption.LienHolderType:
					case CommonLookupOption.Gender:
						return ".Value.Data";

					case CommonLookupOption.Antitheft:
						return ".Value.AntiTheftByState";

					case CommonLookupOption.Incident:
						return ".Value.AttributeCodeDescriptions";

					case CommonLookupOption.Violation:
						return ".Value.Violations";

					default:
						return ".Value";
				}
			}
		}

		public DynamicLookupAutoMapperProfile(CommonLookupOption option)
		{
			LookupOption = option;
			
			// The MapFrom lambdas read the path properties when each token is mapped, not when the
			// map is created. A missing child token gives null through ?. rather than an error.
			// For example, with Violation a token's AttributeCode becomes Key,
			// RequiredDriverLevelShort becomes DisplayName, and Category becomes Category.
			CreateMap<JToken, LookupItemInfo>()
				.ForMember(destination => destination.Key, map => map.MapFrom((source, destination) => source.SelectToken(KeyPath!)?.ToString()))
				.ForMember(destination => destination.DisplayName, map => map.MapFrom((source, destination) => source.SelectToken(DisplayNamePath!)?.ToString()))
				.ForMember(destination => destination.Category, map => map.MapFrom((source, destination) => CategoryPath.HasValue() ? source.SelectToken(CategoryPath)?.ToString() : null));

			bool IsKeyPathValid(JToken source) => source.SelectToken(KeyPath) != null;
			bool IsCategoryPathValid(JToken source, AutoMapper.ResolutionContext destination) => !string.IsNullOrEmpty(CategoryPath);
		}
	}
}
