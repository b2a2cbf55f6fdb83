namespace SyleVel.Standard.Models.Api.FraudPrevention
{
	/// <summary>
	/// FraudCheckApiResponse Class.
	/// </summary>
	public class FraudCheckApiResponse
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance is successful.
		/// </summary>
		/// <value><c>true</c> if this instance is successful; otherwise, <c>false</c>.</value>
		public bool IsSuccessful { get; set; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>The message.</value>
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets the Fraud prevention service response.
		/// </summary>
		/// <value>The service response.</value>
		public string FraudCheckStatus { get; set; }
	}
}
