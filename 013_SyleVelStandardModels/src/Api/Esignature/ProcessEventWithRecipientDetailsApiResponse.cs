using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Esignature
{
	/// <summary>
	/// ProcessEventWithRecipientDetailsApiResponse Class
	/// </summary>
	public class ProcessEventWithRecipientDetailsApiResponse
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance is successful.
		/// </summary>
		public bool Successful { get; set; }

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		public List<string> Messages { get; set; }

		/// <summary>
		/// Gets or sets all eSignature infos.
		/// </summary>
		public EsignatureInfo EsignatureInfo { get; set; }
	}
}
