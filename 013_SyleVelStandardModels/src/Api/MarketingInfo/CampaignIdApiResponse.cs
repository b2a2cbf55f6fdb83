using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.MarketingInfo
{
	/// <summary>
	/// Class CampaignIdApiResponse.
	/// </summary>
	public class CampaignIdApiResponse
	{
		/// <summary>
		/// Gets or sets a value indicating whether [successful].
		/// </summary>
		/// <value><c>true</c> if [successful]; otherwise, <c>false</c>.</value>
		public bool IsSuccessful { get; set; }

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		/// <value>The messages.</value>
		public IList<string> Messages { get; set; }
	}
}
