using System;

namespace SyleVel.Standard.Models.Api.Coverages
{
	/// <summary>
	/// coverage availability request.
	/// </summary>
	public class CoverageAvailabilityApiRequest
	{
		/// <summary>
		/// Gets the state.
		/// </summary>
		/// <value>The state.</value>
		public string State { get; set; }

		/// <summary>
		/// Gets the product.
		/// </summary>
		/// <value>The product.</value>
		public string Product { get; set; }

		/// <summary>
		/// Gets the product version.
		/// </summary>
		/// <value>The product version.</value>
		public string ProductVersion { get; set; }

		/// <summary>
		/// Gets the firm identifier.
		/// </summary>
		/// <value>The firm identifier.</value>
		public int FirmId { get; set; }

		/// <summary>
		/// Gets the rating date, or effective date of the policy.
		/// </summary>
		/// <value>The rating date.</value>
		public DateTime RatingDate { get; set; }
	}
}
