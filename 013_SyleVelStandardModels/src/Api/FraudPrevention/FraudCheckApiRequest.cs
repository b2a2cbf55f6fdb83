namespace SyleVel.Standard.Models.Api.FraudPrevention
{
	/// <summary>
	/// Fraud Check Api Request Class.
	/// </summary>
	public class FraudCheckApiRequest
	{
		/// <summary>
		/// Gets or sets the quote number.
		/// </summary>
		/// <value>
		/// The quote number.
		/// </value>
		public int QuoteNumber { get; set; }

		/// <summary>
		/// Gets or Sets Namedinsured FullName.
		/// </summary>
		public string NamedInsuredFullName { get; set; }

		/// <summary>
		/// Gets or sets the Plan Code.
		/// </summary>
		/// <value>
		/// The Plan Code.
		/// </value>
		public string PlanCode { get; set; }

		/// <summary>
		/// Gets or sets the media code.
		/// </summary>
		/// <value>
		/// The media code.
		/// </value>
		public string MediaCode { get; set; }

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		/// <value>
		/// The email.
		/// </value>
		public string Email { get; set; }

		/// <summary>
		/// Gets or sets the Mobile Phone Number.
		/// </summary>
		/// <value>
		/// The Mobile Phone.
		/// </value>
		public string MobilePhoneNumber { get; set; }

		/// <summary>
		/// Gets or sets the IndividualId.
		/// </summary>
		/// <value>
		/// The IndividualId.
		/// </value>
		public int IndividualId { get; set; }

		/// <summary>
		/// Gets or sets the VendorBlackBox
		/// </summary>
		public string VendorBlackBox { get; set; }

		/// <summary>
		/// Gets or sets the StatedIp
		/// </summary>
		public string StatedIp { get; set; }

		/// <summary>
		/// Gets or sets the Garaging Details
		/// </summary>
		public GaragingDetails GaragingDetails { get; set; }
	}
}
