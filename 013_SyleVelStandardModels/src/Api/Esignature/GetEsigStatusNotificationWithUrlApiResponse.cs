using System.Collections.Generic;
using SyleVel.Standard.Models.Api.Enums;

namespace SyleVel.Standard.Models.Api.Esignature
{
	/// <summary>
	/// GetEsigStatusNotificationWithUrlApiResponse Class
	/// </summary>
	public class GetEsigStatusNotificationWithUrlApiResponse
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
		/// Gets or sets the esig notification.
		/// </summary>
		public EsigNotification EsigNotification { get; set; }

		/// <summary>
		/// Gets or sets all eSignature infos.
		/// </summary>
		public EsignatureUrlInfo EsignatureInfo { get; set; }
	}
}
