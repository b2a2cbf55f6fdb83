using System.Collections;
using System.Collections.Generic;
using SyleVel.Standard.Models.Container.VendorData.Enums;

namespace SyleVel.Standard.Models.Api.MarketingInfo
{
	/// <summary>
	/// Class CampaignIdApiRequest.
	/// </summary>
	public class CampaignIdApiRequest
	{
		/// <summary>
		/// Gets or sets the quote number.
		/// </summary>
		/// <value>
		/// The quote number.
		/// </value>
		public int QuoteNumber { get; set; }

		/// <summary>
		/// Gets or sets the attributes.
		/// </summary>
		/// <value>
		/// The attributes.
		/// </value>
		public IList<MarketingInfoApiDataPoints> Attributes { get; set; }
	}
}
