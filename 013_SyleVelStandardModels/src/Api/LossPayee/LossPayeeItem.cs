using SyleVel.Standard.Models.Common;

namespace SyleVel.Standard.Models.Api.LossPayee
{
	/// <summary>
	/// LossPayeeItem Class.
	/// </summary>
	public class LossPayeeItem
	{
		/// <summary>
		/// Gets or sets the name of the payee.
		/// </summary>
		/// <value>The name of the payee.</value>
		public string PayeeName { get; set; }

		/// <summary>
		/// Gets or sets the mailing address.
		/// </summary>
		/// <value>The mailing address.</value>
		public Address MailingAddress { get; set; }
	}
}
