namespace SyleVel.Standard.Models.Api.GaragingTerritory
{
	/// <summary>
	/// CityTownshipApiResponse Class.
	/// </summary>
	public class CityTownshipApiResponse
	{
		/// <summary>
		/// Gets or sets the city.
		/// </summary>
		/// <value>
		/// The city.
		/// </value>
		public string City { get; set; }

		/// <summary>
		/// Gets the township.
		/// </summary>
		/// <value>
		/// The township.
		/// </value>
		public string Township { get; set; }
	}
}
