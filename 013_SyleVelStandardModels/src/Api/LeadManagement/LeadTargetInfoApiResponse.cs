namespace SyleVel.Standard.Models.Api.LeadManagement
{
	/// <summary>
	/// A class to represent the API response when trying to get Lead Target Info.
	/// </summary>
	public class LeadTargetInfoApiResponse
	{
		/// <summary>
		/// Gets the target.
		/// </summary>
		public string Target { get; set; }

		/// <summary>
		/// Gets the message.
		/// </summary>
		public string Message { get; set; }

		/// <summary>
		/// Gets the combined score.
		/// </summary>
		public double CombinedScore { get; set; }

		/// <summary>
		/// Gets the conversion score.
		/// </summary>
		public double ConversionScore { get; set; }

		/// <summary>
		/// Gets the LTVScore.
		/// </summary>
		public double LTVScore { get; set; }

		/// <summary>
		/// Gets the LTV Tier.
		/// </summary>
		public string LTVTier { get; set; }
	}
}
