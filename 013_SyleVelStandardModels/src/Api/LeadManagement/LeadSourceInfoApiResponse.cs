namespace SyleVel.Standard.Models.Api.LeadManagement
{
	/// <summary>
	/// LeadSourceInfoApiResponse Class.
	/// </summary>
	public class LeadSourceInfoApiResponse
	{
		/// <summary>
		/// Gets or sets the lead source key.
		/// </summary>
		/// <value>
		/// The lead source key.
		/// </value>
		public string LeadSourceKey { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance is r v lead.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is r v lead; otherwise, <c>false</c>.
		/// </value>
		public bool IsRVLead { get; set; }
	}
}
