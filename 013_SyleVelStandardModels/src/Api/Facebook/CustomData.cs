namespace SyleVel.Standard.Models.Api.Facebook
{
	/// <summary>
	/// Cost is held as a string, so it is carried as text and is not parsed as a number.
	/// </summary>
	public class CustomData
	{
		/// <summary>
		/// Gets or sets the currency.
		/// </summary>
		/// <value>
		/// The currency.
		/// </value>
		public string Currency { get; set; }

		/// <summary>
		/// Gets or sets the cost.
		/// </summary>
		/// <value>
		/// The cost.
		/// </value>
		public string Cost { get; set; }
	}
}
