namespace SyleVel.Standard.Models.Api.Discount
{
	/// <summary>
	/// DiscountAvailabilityItem Class.
	/// </summary>
	public class DiscountAvailabilityItem
	{
		/// <summary>
		/// Gets or sets the discount identifier.
		/// </summary>
		/// <value>
		/// The discount identifier.
		/// </value>
		public string DiscountID { get; set; }

		/// <summary>
		/// Gets or sets the discount level.
		/// </summary>
		/// <value>
		/// The discount level.
		/// </value>
		public string DiscountLevel { get; set; }

		/// <summary>
		/// Gets or sets the discount name.
		/// </summary>
		/// <value>
		/// The discount name.
		/// </value>
		public string DiscountName { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public string Description { get; set; }
	}
}
