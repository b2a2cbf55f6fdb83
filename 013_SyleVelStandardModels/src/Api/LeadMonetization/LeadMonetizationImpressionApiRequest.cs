using System.Collections.Generic;
using System.Linq;

namespace SyleVel.Standard.Models.Api.LeadMonetization
{
	/// <summary>
	/// An ad impression item.
	/// </summary>
	public class Impression
	{
		/// <summary>
		/// The ad slot ID for the location where the impression was generated.
		/// </summary>
		public string AdCreativeId { get; set; }

		/// <summary>
		/// The position of the ad slot within the creative. Zero based.
		/// </summary>
		public int Position { get; set; }
	}

	/// <summary>
	/// The API request to save and ad impression.
	/// </summary>
	public class LeadMonetizationImpressionApiRequest
	{
		/// <summary>
		/// A string that represents the identifier returned from an API lookup on the inquiry request.
		/// </summary>
		public string AdRequestId { get; set; }

		/// <summary>
		/// A list of ad impressions.
		/// </summary>
		public List<Impression> Impressions { get; set; } = new();
	}
}
