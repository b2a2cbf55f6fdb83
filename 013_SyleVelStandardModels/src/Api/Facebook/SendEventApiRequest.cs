using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Facebook
{
	/// <summary>
	/// SendEventApiRequest Class.
	/// </summary>
	public class SendEventApiRequest
	{
		/// <summary>
		/// Gets or sets the Facebook event code.
		/// </summary>
		public string FBEventCode { get; set; }

		/// <summary>
		/// Gets or sets the conversion data.
		/// </summary>
		/// <value>The conversion data.</value>
		public List<ConversionData> ConversionData { get; set; } = new List<ConversionData>();
	}
}
