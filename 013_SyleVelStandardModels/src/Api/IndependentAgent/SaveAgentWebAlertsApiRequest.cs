using System;
using SyleVel.Standard.Models.Container.Enums;

namespace SyleVel.Standard.Models.Api.IndependentAgent
{
	/// <summary>
	/// SaveAgentWebAlertsApiRequest Class.
	/// </summary>
	public class SaveAgentWebAlertsApiRequest
	{
		/// <summary>
		/// Gets or sets the agent dimissal date.
		/// </summary>
		public DateTime AgentDimissalDate { get; set; }

		/// <summary>
		/// Gets or sets the agent dismissal reason.
		/// </summary>
		public string AgentDismissalReason { get; set; }

		/// <summary>
		/// Gets or sets the agent id.
		/// </summary>
		public int AgtID { get; set; }

		/// <summary>
		/// Gets or sets the last modified date time.
		/// </summary>
		public DateTime LastModifiedDateTime { get; set; }

		/// <summary>
		/// Gets or sets the last visited page.
		/// </summary>
		public string LastVisitedPage { get; set; }

		/// <summary>
		/// Gets or sets the policy number.
		/// </summary>
		public string PolicyNumber { get; set; }

		/// <summary>
		/// Gets or sets the quote number.
		/// </summary>
		public int QuoteNumber { get; set; }

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		public string Status { get; set; }

		/// <summary>
		/// Gets or sets the total premium.
		/// </summary>
		public decimal TotalPremium { get; set; }
	}
}
