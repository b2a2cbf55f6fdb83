/*
 * Builds the JSON body for one dynamic lookup and tells the caller which endpoint path to use. The
 * constructor fixes a single CommonLookupOption. LookupPath turns that option into the path, and
 * IsValid checks which filter properties the option needs. An OnSerializing hook strips the body
 * down for static lookups. Serialization is opt-in, so only JsonProperty members are written, and
 * most of them are dropped when null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

/// <summary>
/// Processes a lookup request to retrieve a specific list of values for a UI control.
/// </summary>
/// <remarks>
/// Standard Lookups = standard/static
/// Standard Driver Lookups = standard/driver/
/// Vehicle Lookups = vehicle/
/// </remarks>
[JsonObject(MemberSerialization.OptIn)]
public class DynamicLookupRequest : RestRequestObject
{
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? AgentId { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string CustomerGroup { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public DateTime? EffectiveDate { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public DateTime? RatingDate { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? FirmId { get; set; }

	[JsonProperty("Product", NullValueHandling = NullValueHandling.Ignore)]
	public string ProductCode { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string ProductVersion { get; set; }

	[JsonProperty("RenewalOnly", NullValueHandling = NullValueHandling.Ignore)]
	public bool? IsRenewal { get; set; }

	[JsonProperty("State", NullValueHandling = NullValueHandling.Ignore)]
	public string StateAbbreviation { get; set; }

	[JsonProperty("SubProduct", NullValueHandling = NullValueHandling.Ignore)]
	public string SubProductCode { get; set; }

	[JsonProperty("UIField", NullValueHandling = NullValueHandling.Ignore)]
	public string UIField { get; set; }

	/// <summary>
	/// This private read-only alias makes serialization write the ProductCode value a second time
	/// under "VehicleCategory", and the Code property below writes it again under "Code".
	/// </summary>
	[JsonProperty("VehicleCategory", NullValueHandling = NullValueHandling.Ignore)]
	private string VehicleCategory => ProductCode;

	[JsonProperty("Code", NullValueHandling = NullValueHandling.Ignore)]
	private string Code => ProductCode;

	public CommonLookupOption LookupOption => _LookupOption;

	/// <summary>
	/// Set only by OnSerialize for static lookups. Otherwise it stays null and is left out of the
	/// body.
	/// </summary>
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	private string DataType { get; set; }

	public string LookupPath
	{
		get
		{
			// The constructor allows only one flag, so at most one branch group below matches. For
			// example, DriverAssignment falls in the driver group and gives "standard/driver/"
			// plus its key. Options in no group reach the final "standard/{key}" path.
			var lookupKey = _LookupOption.AsLookupKey();
			if (IsLookup(DriverLookupOptions))
				return $"standard/driver/{lookupKey}";

			if (IsLookup(StaticLookupOptions))
				return "standard/static";

			if (IsLookup(VehicleLookupOptions))
				return $"vehicle/{lookupKey}";

			if (IsLookup(CommonLookupOption.Antitheft))
				return "standard/vehicle/antitheft/by_state";

			if (IsLookup(CommonLookupOption.DiscountOption))
				return "standard/discount/availability";

			if (IsLookup(CommonLookupOption.DriverLicenseStatus))
				return "standard/miscellaneous_option";

			if (IsLookup(CommonLookupOption.Incident))
				return "standard/incidents/attribute_code/descriptions";

			if (IsLookup(CommonLookupOption.Violation))
				return "standard/driver/violation_information";

			return $"standard/{lookupKey}";
		}
	}

	/// <summary>
	/// Returns whether the properties the chosen option needs are filled in. Listed options with no
	/// checks need nothing. Any option not listed, such as VehicleMake, is invalid.
	/// </summary>
	public bool IsValid
	{
		get
		{
			switch (LookupOption)
			{
				case CommonLookupOption.DriverStatus:
				case CommonLookupOption.MaritalStatus:
					// Driver and marital status lookups need a state of exactly two characters, a
					// positive FirmId, product code and version, an EffectiveDate and IsRenewal. A
					// state of "TX" passes; "Texas" fails the length test.
					if (string.IsNullOrEmpty(StateAbbreviation)
						|| StateAbbreviation.Length != 2
						|| FirmId is null or <= 0
						|| string.IsNullOrEmpty(ProductCode)
						|| string.IsNullOrEmpty(ProductVersion)
						|| EffectiveDate is null
						|| IsRenewal is null)
					{
						return false;
					}

					return true;

				case CommonLookupOption.DiscountOption:
					// Discount lookups need the same fields, plus SubProductCode, and they take
					// RatingDate in place of EffectiveDate.
					if (string.IsNullOrEmpty(StateAbbreviation)
						|| StateAbbreviation.Length != 2
						|| FirmId is null or <= 0
						|| string.IsNullOrEmpty(ProductCode)
						|| string.IsNullOrEmpty(ProductVersion)
						|| string.IsNullOrEmpty(SubProductCode)
						|| RatingDate is null
						|| IsRenewal is null)
					{
						return false;
					}

					return true;

				case CommonLookupOption.VehicleCategory:
					// Code returns ProductCode, so two of these checks test the same value. Here
					// the state only has to be non-empty; there is no length rule.
					if (FirmId is null or <= 0
						|| string.IsNullOrEmpty(ProductCode)
						|| string.IsNullOrEmpty(ProductVersion)
						|| string.IsNullOrEmpty(Code)
						|| string.IsNullOrEmpty(StateAbbreviation))
					{
						return false;
					}

					return true;

				case CommonLookupOption.DriverAssignment:
					if (FirmId is null or <= 0
						|| string.IsNullOrEmpty(ProductCode)
						|| string.IsNullOrEmpty(ProductVersion))
					{
						return false;
					}

					return true;

				case CommonLookupOption.RelationshipStatus:
				case CommonLookupOption.State:
				case CommonLookupOption.Incident:
				case CommonLookupOption.Violation:
				case CommonLookupOption.LienHolderType:
				case CommonLookupOption.PrimaryUsage:
				case CommonLookupOption.Gender:
				case CommonLookupOption.DriverLicenseStatus:
				case CommonLookupOption.VehicleType:
				case CommonLookupOption.OwnershipType:
				case CommonLookupOption.VinAuto:
				case CommonLookupOption.TextingCampaign:
				case CommonLookupOption.Antitheft:
					return true;

				default:
					return false;
			}
		}
	}

	/// <summary>
	/// Returns true when the option shares any bit with mask, so a combined set such as
	/// StaticLookupOptions matches any one of its members.
	/// </summary>
	protected bool IsLookup(CommonLookupOption mask)
	{
		return (LookupOption & mask) > 0;
	}

	[OnSerializing]
	private void OnSerialize(StreamingContext context)
	{
		// Json.NET calls this before writing. For static lookups, the body carries DataType with
		// the lookup key instead of the filter fields. Those fields are set to null so
		// NullValueHandling.Ignore drops them, and they stay null on this object afterwards.
		if (IsLookup(StaticLookupOptions))
		{
			DataType = _LookupOption.AsLookupKey();
			EffectiveDate = null;
			FirmId = null;
			IsRenewal = null;
			CustomerGroup = ProductVersion = ProductCode = StateAbbreviation = null;
		}
	}

	protected static readonly CommonLookupOption DriverLookupOptions 
		= CommonLookupOption.DriverStatus
		| CommonLookupOption.MaritalStatus
		| CommonLookupOption.DriverAssignment;

	protected static readonly CommonLookupOption StaticLookupOptions
		= CommonLookupOption.RelationshipStatus
		| CommonLookupOption.State
		| CommonLookupOption.LienHolderType
		| CommonLookupOption.Gender;

	protected static readonly CommonLookupOption VehicleLookupOptions
		= CommonLookupOption.VehicleCategory
		| CommonLookupOption.PrimaryUsage
		| CommonLookupOption.VehicleType;

	/// <inheritdoc cref="DynamicLookupRequest"/>
	public DynamicLookupRequest(CommonLookupOption option)
	{
		// option & (option - 1) clears the lowest set bit, so the result is zero only when at most
		// one bit is set. For example, 8 & 7 is 0 and is accepted, but 12 (bits 8 and 4) gives 12
		// & 11 = 8 and throws.
		if ((option & (option - 1)) != 0)
			throw new ArgumentException($"Only a single lookup option may be used per request. Value:{option}", nameof(option));

		_LookupOption = option;
	}

	private CommonLookupOption _LookupOption;
}
