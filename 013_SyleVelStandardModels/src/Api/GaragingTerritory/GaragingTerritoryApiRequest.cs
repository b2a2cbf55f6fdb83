using System;

namespace SyleVel.Standard.Models.Api.GaragingTerritory
{
	/// <summary>
	/// GaragingTerritoryApiRequest Class.
	/// </summary>
	public class GaragingTerritoryApiRequest
	{
		/// <summary>
		/// Gets or sets the zip code.
		/// </summary>
		/// <value>
		/// The zip code.
		/// </value>
		public string ZipCode { get; set; }

		/// <summary>
		/// Gets or sets the rating date.
		/// </summary>
		/// <value>
		/// The rating date.
		/// </value>
		public DateTime RatingDate { get; set; }

		/// <summary>
		/// Gets or sets the product version.
		/// </summary>
		/// <value>
		/// The product version.
		/// </value>
		public string ProductVersion { get; set; }
	}
}
