using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class NadaLookupRequest : RestRequestObject
{
	protected static readonly CommonLookupOption ValidLookupOptions
		= CommonLookupOption.VehicleMake
		| CommonLookupOption.VehicleModel
		| CommonLookupOption.VehicleStyle
		| CommonLookupOption.VehicleSlides
		| CommonLookupOption.VehicleLength
		| CommonLookupOption.VehicleDetail;

	/// <summary>
	/// These bounds are the SQL datetime range. RatingDate defaults to the minimum, so it always
	/// passes the range check.
	/// </summary>
	public static readonly DateTime MinimumDate = new DateTime(1753, 01, 01, 12, 0, 0, 0);
	/// <summary>
	/// The last argument is milliseconds, so the maximum ends at 59 ms rather than at the end of
	/// the second.
	/// </summary>
	public static readonly DateTime MaximumDate = new DateTime(9999, 12, 31, 23, 59, 59, 59);

	/// <inheritdoc cref="NadaLookupRequest" />
	public NadaLookupRequest(CommonLookupOption option)
	{
		if (!IsNadaLookupOption(option))
		{
			throw new System.ArgumentOutOfRangeException(nameof(option), $"The specified lookup option '{option}' is not valid. Please use one of the following: {ValidLookupOptions}");
		}

		RatingDate = MinimumDate;
		LookupOption = option;
		// The order date defaults to the current local date.
		OrderDate = System.DateTime.Today;
	}

	/// <summary>
	/// The <see cref="CommonLookupOption"/> to perform a lookup process against to retrieve the corresponding <see cref="BusinessEntity.CommonLookup.LookupItemInfo"/> dataset.
	/// </summary>
	[JsonProperty]
	public CommonLookupOption LookupOption
	{
		get;
		private set;
	}

	public string LookupPath
	{
		get
		{
			if (LookupOption == CommonLookupOption.VehicleStyle)
			{
				return "styles";
			}
			else if(LookupOption == CommonLookupOption.VehicleMake)
			{
				return "makes/with_types/compound_type";
			}
			else if (LookupOption == CommonLookupOption.VehicleDetail)
			{
				return "models/details";
			}
			else
			{
				// Model, slides and length lookups use the option's lookup key directly as their
				// path.
				return LookupOption.AsLookupKey();
			}
		}
	}

	[JsonProperty]
	public string Make
	{
		get;
		set;
	}

	[JsonProperty]
	public string Model
	{
		get;
		set;
	}

	[JsonProperty("BodyStyle", NullValueHandling = NullValueHandling.Ignore)]
	public string Style
	{
		get;
		set;
	}

	/// <summary>
	/// Year is always sent, so an unset year goes out as 0, and validation rejects anything below
	/// 1900.
	/// </summary>
	[JsonProperty("ModelYear")]
	public int Year
	{
		get;
		set;
	}

	[JsonProperty("PolkOrderDate")]
	public DateTime OrderDate
	{
		get;
		set;
	}

	[JsonProperty("PolkRatingDate")]
	public DateTime RatingDate
	{
		get;
		set;
	}

	[JsonProperty("DateEff")]
	public DateTime EffectiveDate
	{
		get;
		set;
	}

	[JsonProperty("State")]
	public string StateAbbreviation
	{
		get;
		set;
	}

	[JsonProperty("VehicleType")]

	public string Category
	{
		get;
		set;
	}


	/// <info url="https://stackoverflow.com/questions/12307439/in-json-net-is-there-an-easy-way-to-conditionally-include-properties-when-serial">
	/// JSON.Net queries whether this method applies to this property!
	/// For info, see https://stackoverflow.com/questions/12307439/in-json-net-is-there-an-easy-way-to-conditionally-include-properties-when-serial
	/// </info>
	public bool ShouldSerializeEffectiveDate()
	{
		return LookupOption == CommonLookupOption.VehicleDetail;
	}

	public static bool IsNadaLookupOption(CommonLookupOption option)
	{
		// Also rejects combined flags, which the constructor turns into
		// ArgumentOutOfRangeException.
		if ((option & (option - 1)) != 0) //Only one option at a time
		{
			return false;
		}

		// A zero option passes the single-bit test above but fails here.
		if ((option & ValidLookupOptions) == 0)
		{
			return false;
		}

		return true;
	}

	/// <inheritdoc />
	/// <remarks>
	/// Validation that perform by this object includes checks for values not equal to zero, but within acceptable bounds for each lookup.
	/// </remarks>
	protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
	{
		// Validation problems are collected rather than thrown, so one pass can report several
		// errors.
		if (this.Year < 1900)
		{
			results.Add(new ValidationResult($"Invalid or missing value for {nameof(Year)}: '{this.Year}'"));
		}

		//Check that ratingDate and orderDate are withing SQL date boundaries (from 1/1/1753 to 12/31/9999)
		if (this.RatingDate < MinimumDate || this.RatingDate > MaximumDate)
		{
			results.Add(new ValidationResult($"Invalid value for RatingDate."));
		}

		if (this.OrderDate < MinimumDate || this.OrderDate > MaximumDate)
		{
			results.Add(new ValidationResult($"Invalid value for OrderDate."));
		}

		//Category is required for each request
		if (string.IsNullOrEmpty(this.Category))
		{
			results.Add(new ValidationResult("Missing value for Category."));
		}

		//Make is required CommonLookupOption options
		if (LookupOption == CommonLookupOption.VehicleModel || LookupOption == CommonLookupOption.VehicleStyle
			|| LookupOption == CommonLookupOption.VehicleSlides || LookupOption== CommonLookupOption.VehicleDetail)
		{
			if (string.IsNullOrEmpty(this.Make))
			{
				results.Add(new ValidationResult("Missing value for Make."));
			}
		}

		//Model is required for CommonLookupOption options
		if (LookupOption == CommonLookupOption.VehicleStyle || LookupOption == CommonLookupOption.VehicleSlides || LookupOption == CommonLookupOption.VehicleDetail)
		{
			if (string.IsNullOrEmpty(this.Model))
			{
				results.Add(new ValidationResult("Missing value for Model."));
			}
		}

		//Style is required for CommonLookupOption options
		if (LookupOption == CommonLookupOption.VehicleDetail && string.IsNullOrWhiteSpace(this.Style))
		{
			results.Add(new ValidationResult("Missing value for Style."));
		}

		//Effective date is required for CommonLookupOption options
		if (LookupOption == CommonLookupOption.VehicleDetail)
		{
			//Check that effectDate is withing SQL date boundaries (from 1/1/1753 to 12/31/9999)
			if (this.EffectiveDate < MinimumDate || this.EffectiveDate > MaximumDate)
			{
				results.Add(new ValidationResult($"Invalid value for EffectiveDate."));
			}
		}
	}
}
