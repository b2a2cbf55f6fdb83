using System.Collections.Generic;
using SyleVel.Models.Documents.ESignature;
using SyleVel.Standard.Models.Api.Enums;

namespace SyleVel.Standard.Models.Api.Esignature
{
	/// <summary>
	/// Class GetEsigStatusNotificationWithUrlApiRequest
	/// </summary>
	public class GetEsigStatusNotificationWithUrlApiRequest
	{
		/// <summary>
		/// Gets or sets the policy identifier.
		/// </summary>
		public int PolicyId { get; set; }

		/// <summary>
		/// Gets or sets the pop page.
		/// </summary>
		public string PopPage { get; set; }

		/// <summary>
		/// Gets or sets the source.
		/// </summary>
		public string Source { get; set; }

		/// <summary>
		/// Gets or sets the recipients.
		/// </summary>
		public List<ESignatureRecipient> Recipients { get; set; }

		/// <summary>
		/// Show Signature Required Popup
		/// </summary>
		public bool ShowSignatureRequiredPopup { get; set; }

		/// <summary>
		/// Tracking tag key value pairs
		/// </summary>
		public List<KeyValuePair<string, string>> TrackingTagValues { get; set; }
	}
}
