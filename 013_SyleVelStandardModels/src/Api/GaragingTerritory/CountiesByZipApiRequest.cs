using System;

namespace SyleVel.Standard.Models.Api.GaragingTerritory
{
	/// <summary>
	/// CountiesByZipApiRequest Class.
	/// </summary>
	public class CountiesByZipApiRequest
	{
		/// <summary>
		/// Gets or sets the county.
		/// </summary>
		/// <value>The county.</value>
		public string County { get; set; }

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		public string State { get; set; }

		/// <summary>
		/// Gets or sets the firm identifier.
		/// </summary>
		/// <value>The firm identifier.</value>
		public int FirmId { get; set; }

		/// <summary>
		/// Gets or sets the product.
		/// </summary>
		/// <value>The product.</value>
		public string Product { get; set; }

		/// <summary>
		/// Gets or sets the zip code.
		/// </summary>
		/// <value>
		/// The zip code.
		/// </value>
		public string ZipCode { get; set; }

		/// <summary>
		/// Gets or sets the date effective.
		/// </summary>
		/// <value>
		/// The date effective.
		/// </value>
		public DateTime DateEffective { get; set; }

		/// <summary>
		/// Gets or sets the product version.
		/// </summary>
		/// <value>
		/// The product version.
		/// </value>
		public string ProductVersion { get; set; }
	}
}
