#region Using Directives

using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

using SyleVel.LorsaRio.Models;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents data used by the service used to retrieve driver violation information.
	/// </summary>
	public class ViolationsLookupRequest
		: RestRequestObject
	{
		#region Properties
		#region Category Property

		/// <summary>
		/// Gets or sets the category of violations to include in the query.
		/// </summary>
		public string Category { get; set; }
		#endregion

		#region CustomerGroup Property

		/// <summary>
		/// Gets or sets the customer group to include in the query.
		/// </summary>
		public string CustomerGroup { get; set; }

		#endregion

		#region FirmKey Property

		/// <summary>
		/// Gets or sets the FirmKey used for service authentication.
		/// </summary>
		public int FirmKey { get; set; }

		#endregion

		#region LookupType Property

		/// <summary>
		/// Gets the type of lookup to be performed.
		/// </summary>
		public ViolationLookupType LookupType { get; private set; }

		#endregion

		#region ProductCode Property

		/// <summary>
		/// Gets or sets the product code to return violations for.
		/// </summary>
		public string ProductCode { get; set; }

		#endregion

		#region ProductVersion Property

		/// <summary>
		/// Gets or sets the product version used for the product.
		/// </summary>
		public string ProductVersion { get; set; }

		#endregion

		#region RatingDate Property

		/// <summary>
		/// Gets or sets the rating date against which violations are to be found applicable.
		/// </summary>
		public DateTime RatingDate { get; set; }

		#endregion

		#region StateAbbreviation Property

		/// <summary>
		/// Gets or sets the abbreviation of the state that owns the rating rules in force as of the specified rating date.
		/// </summary>
		public string StateAbbreviation { get; set; }
		#endregion

		#region LookupPath Property

		/// <summary>
		/// Any lookup type other than the two listed gives an empty path.
		/// </summary>
		public string LookupPath
		{
			get
			{
				switch (this.LookupType)
				{
					case ViolationLookupType.Categories:
						return "/standard/violations/v1/categories";
					case ViolationLookupType.Descriptions:
						return "/standard/violations/v1/descriptions";
					default:
						return string.Empty;
				}
			}
		}
		#endregion
		#endregion
		#region Methods

		#region OnValidating Method

		/// <summary>
		/// Category and CustomerGroup are required only for description lookups. ProductCode,
		/// ProductVersion and StateAbbreviation are required for every type. Null, empty or
		/// whitespace-only values all count as missing.
		/// </summary>
		protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
		{
			if(this.LookupType == ViolationLookupType.Descriptions)
			{
				if(string.IsNullOrWhiteSpace(this.Category))
				{
					results.Add(new ValidationResult("The specified Category value is invalid."));
				}

				if(string.IsNullOrWhiteSpace(this.CustomerGroup))
				{
					results.Add(new ValidationResult("The specified CustomerGroup value is invalid."));
				}
			}

			if (string.IsNullOrWhiteSpace(this.ProductCode))
			{
				results.Add(new ValidationResult("The specified ProductCode value is invalid."));
			}
			if (string.IsNullOrWhiteSpace(this.ProductVersion))
			{
				results.Add(new ValidationResult("The specified ProductVersion value is invalid."));
			}

			if (string.IsNullOrWhiteSpace(this.StateAbbreviation))
			{
				results.Add(new ValidationResult("The specified StateAbbreviation value is invalid."));
			}
		}
		#endregion
		#endregion
		#region Constructors

		#region ViolationsLookupRequest Constructors

		/// <summary>
		/// Initializes new instances of the <see cref="ViolationsLookupRequest"/> class using the specified category entity.
		/// </summary>
		/// <param name="lookupType"> A <see cref="ViolationLookupType"/> value indicating the type of lookup this request is to retrieve violation categories. </param>
		public ViolationsLookupRequest(ViolationLookupType lookupType)
		{
			// Rejects any value cast to the enum that matches none of its defined members.
			if (!Enum.GetValues(typeof(ViolationLookupType)).Cast<ViolationLookupType>().Any(element => element == lookupType))
			{
				throw new ArgumentOutOfRangeException(nameof(lookupType));
			}

			this.LookupType = lookupType;
			// RatingDate defaults to the local current date. Category starts empty, which is
			// acceptable for category lookups.
			this.RatingDate = DateTime.Today;
			this.Category = string.Empty;
		}
		#endregion
		#endregion
	}
}
