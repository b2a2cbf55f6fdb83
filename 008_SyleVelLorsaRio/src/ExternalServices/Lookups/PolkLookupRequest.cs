/*
 * Describes a Polk vehicle lookup for one of four vehicle options: make, model, class or style.
 * The constructor accepts only a single supported option and seeds the rating date and an empty
 * key list. Validation then checks the rating date and, per option, the keys, year and make. Only
 * members marked for JSON are serialized, so the lookup option itself never goes on the wire; it
 * surfaces only through the derived lookup path.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

using Newtonsoft.Json;

using SyleVel.LorsaRio.Models.Enums;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents data object for the Lookups messages interfaces.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class PolkLookupRequest
		: RestRequestObject
	{
		#region Fields

		/// <summary>
		/// The set of options this request accepts, as combined flag bits.
		/// </summary>
		protected static readonly CommonLookupOption ValidLookupOptions = CommonLookupOption.VehicleMake | CommonLookupOption.VehicleModel | CommonLookupOption.VehicleClass | CommonLookupOption.VehicleStyle;
		/// <summary>
		/// The lower bound for RatingDate, and its year (1753) is the lower bound for Year. It is
		/// noon on 1 January, not midnight.
		/// </summary>
		protected static readonly DateTime MinimumRatingDate = new(year: 1753, month: 1, day: 01, hour: 12, minute: 0, second: 0, millisecond: 0);
		/// <summary>
		/// The upper bound for RatingDate, and its year (9999) is the upper bound for Year.
		/// </summary>
		protected static readonly DateTime MaximumRatingDate = new(year: 9999, month: 12, day: 31, hour: 23, minute: 59, second: 59, millisecond: 59);
		#endregion

		#region Properties

		#region RatingDate Property

		[JsonProperty]
		public DateTime? RatingDate { get; set; }
		#endregion

		#region Keys Property

		/// <summary>
		/// Serialized under the name "Classes".
		/// </summary>
		[JsonProperty("Classes")]
		public List<string> Keys { get; private set; }
		#endregion

		#region Make Property

		/// <summary>
		/// When null, Make is left out of the JSON instead of being written as null.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string? Make { get; set; }
		#endregion

		#region Model Property

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string? Model { get; set; }
		#endregion

		#region Year Property

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? Year { get; set; }
		#endregion

		#region LookupOption Property

		/// <summary>
		/// Has no JsonProperty, so under opt-in serialization it is never written or read. Only the
		/// constructor sets it.
		/// </summary>
		public CommonLookupOption LookupOption { get; private set; }
		#endregion

		#region LookupPath Property

		/// <summary>
		/// Computed on each read from LookupOption, so it always matches the option fixed at
		/// construction.
		/// </summary>
		public string LookupPath => JaltarixEnumeration.AsLookupKey(LookupOption);
		#endregion

		#endregion
		#region Methods

		/// <summary>
		/// Returns true only if exactly one flag bit is set and that bit is in ValidLookupOptions.
		/// </summary>
		public static bool IsVehicleLookupOption(CommonLookupOption option)
		{
			const byte FlagBitsCount = 1;

			// check for exactly one lookup option being set
			if (((int)option & ((int)option - FlagBitsCount)) != 0)
			{
				return false; // fail if more than one option value is set
			}

			// check if the specified option value is supported
			if ((option & ValidLookupOptions) == 0)
			{
				Debug.Assert(false, $"Unsupported '{nameof(CommonLookupOption)}': {option}");
				return false; // fail if unsupported
			}

			return true;
		}

		#region OnValidating Method

		/// <summary>
		/// Appends messages to results instead of throwing, and adds every failed check from the
		/// switch before stopping.
		/// </summary>
		protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
		{
			// Catches both a missing date and one outside the 1753 to 9999 bounds. The constructor
			// seeds the minimum, so the check fails only if a caller later changes the date.
			if (!this.RatingDate.HasValue || this.RatingDate < MinimumRatingDate || this.RatingDate > MaximumRatingDate)
			{
                results.Add(new ValidationResult($"Invalid value for {nameof(RatingDate)}: '{this.RatingDate}'"));
			}

			switch (this.LookupOption)
			{
				case CommonLookupOption.VehicleClass:
					// A class lookup must send an empty key list; any key is an error.
					if (this.Keys.Count > 0)
					{
						results.Add(new ValidationResult("A VehicleClass lookup cannot 'Keys' specified."));
						return;
					}

					break;

				case CommonLookupOption.VehicleMake:
					if (this.Keys.Count == 0)
					{
						results.Add(new ValidationResult("A VehicleMake lookup must have 'Keys' specified."));
					}

					// Year is compared with the years of the two bound dates, so 1753 to 9999
					// inclusive is accepted.
					if (!this.Year.HasValue || this.Year < MinimumRatingDate.Year || this.Year > MaximumRatingDate.Year)
					{
						results.Add(new ValidationResult($"Invalid or missing value for {nameof(this.Year)}: '{this.Year}'"));
						return;
					}

					break;

				case CommonLookupOption.VehicleModel:

					if (this.Keys.Count == 0)
					{
						results.Add(new ValidationResult("A VehicleMake lookup must have 'Keys' specified."));
					}
					if (!this.Year.HasValue || this.Year < MinimumRatingDate.Year || this.Year > MaximumRatingDate.Year)
					{
						results.Add(new ValidationResult($"Invalid or missing value for {nameof(this.Year)}: '{this.Year}'"));
					}

					// Model lookups need keys, a valid year and a non-blank make, and each failure
					// adds its own message.
					if (string.IsNullOrWhiteSpace(this.Make))
					{
						results.Add(new ValidationResult("Missing value for Make."));
						return;
					}

					break;

				// Style lookups need the same three things as model lookups.
				case CommonLookupOption.VehicleStyle:

					if (this.Keys.Count == 0)
					{
						results.Add(new ValidationResult("A VehicleMake lookup must have 'Keys' specified."));
					}
					if (!this.Year.HasValue || this.Year < MinimumRatingDate.Year || this.Year > MaximumRatingDate.Year)
					{
						results.Add(new ValidationResult($"Invalid or missing value for {nameof(this.Year)}: '{this.Year}'"));
					}

					if (string.IsNullOrWhiteSpace(this.Make))
					{
						results.Add(new ValidationResult("Missing value for Make."));
					}

					break;

				default:
					// Any other option adds no option-specific messages.
					return;
			}
		}
		#endregion

		#endregion
		#region Constructors

		#region PolkLookupRequest Constructors

		/// <summary>
		/// With no arguments, the request becomes a vehicle-class lookup.
		/// </summary>
		public PolkLookupRequest()
			: this(CommonLookupOption.VehicleClass)
		{}

		/// <summary>
		/// Throws ArgumentOutOfRangeException for combined, unsupported or zero options, and the
		/// message lists the valid set. RatingDate starts at the minimum so the date check passes,
		/// and Keys starts empty.
		/// </summary>
		public PolkLookupRequest(CommonLookupOption option)
			: base()
		{
			if (!IsVehicleLookupOption(option))
			{
				throw new ArgumentOutOfRangeException(nameof(option), $"The specified lookup option '{option}' is not valid. Please use one of the following: {ValidLookupOptions}");
			}

			this.RatingDate = MinimumRatingDate;
			this.Keys = new List<string>();
			this.LookupOption = option;
		}
		#endregion

		#endregion
	}
}
