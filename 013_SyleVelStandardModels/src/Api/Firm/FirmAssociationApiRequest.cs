using System;

namespace SyleVel.Standard.Models.Api.Firm
{
	/// <summary>
	/// Firm association request
	/// </summary>
	public class FirmAssociationApiRequest
	{
		/// <summary>
		/// Gets the firm identifier.
		/// </summary>
		/// <value>The firm identifier.</value>
		public int FirmId { get; set; }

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
		/// Gets the state.
		/// </summary>
		/// <value>The state.</value>
		public string State { get; set; }

		/// <summary>
		/// Gets the effective date.
		/// </summary>
		/// <value>The effective date.</value>
		public DateTime EffectiveDate { get; set; }
	}
}
