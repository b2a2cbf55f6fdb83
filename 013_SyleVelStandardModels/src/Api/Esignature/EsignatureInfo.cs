using System.Collections.Generic;
using SyleVel.Models.Documents.ESignature;

namespace SyleVel.Standard.Models.Api.Esignature
{
	/// <summary>
	/// EsignatureInfo Class
	/// </summary>
	public class EsignatureInfo
	{
		/// <summary>
		/// Gets or sets the policy identifier.
		/// </summary>
		public int PolicyId { get; set; }

		/// <summary>
		/// Gets or sets the recipients.
		/// </summary>
		public List<ESignatureRecipient> Recipients { get; set; }
	}
}
