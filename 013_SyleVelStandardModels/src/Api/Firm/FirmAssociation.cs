namespace SyleVel.Standard.Models.Api.Firm
{
	/// <summary>
	/// Firm Association Response item.
	/// </summary>
	public class FirmAssociation
	{
		/// <summary>
		/// Gets the firm name
		/// </summary>
		/// <value>The firm name.</value>
		public string FirmName { get; set; }

		/// <summary>
		/// Gets the short firm name 
		/// </summary>
		/// <value>The short firm name.</value>
		public string ShortFirmName { get; set; }

		/// <summary>
		/// Gets the address field one
		/// </summary>
		/// <value>The address.</value>
		public string Address { get; set; }

		/// <summary>
		/// Gets the address field two
		/// </summary>
		/// <value>The secondary address.</value>
		public string SecondaryAddress { get; set; }

		/// <summary>
		/// Gets the mailing address field one
		/// </summary>
		/// <value>The malaing address.</value>
		public string MalingAddress { get; set; }

		/// <summary>
		/// Gets the mailing address field two
		/// </summary>
		/// <value>The mailing secondary address.</value>
		public string MailingSecondaryAddress { get; set; }
	}
}
