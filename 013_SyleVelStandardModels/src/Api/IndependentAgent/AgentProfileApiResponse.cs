using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.IndependentAgent
{
	/// <summary>
	/// Class AgentProfileApiResponse.
	/// </summary>
	public class AgentProfileApiResponse
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance is eligible.
		/// </summary>
		/// <value><c>true</c> if this instance is eligible; otherwise, <c>false</c>.</value>
		public bool IsEligible { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [successful].
		/// </summary>
		/// <value><c>true</c> if [successful]; otherwise, <c>false</c>.</value>
		public bool Successful { get; set; }

		/// <summary>
		/// Gets or sets the plan code.
		/// </summary>
		/// <value>The plan code.</value>
		public string PlanCode { get; set; }

		/// <summary>
		/// Gets or sets the media code.
		/// </summary>
		/// <value>The media code.</value>
		public string MediaCode { get; set; }

		/// <summary>
		/// Gets or sets the agent phone.
		/// </summary>
		/// <value>The agent phone.</value>
		public string PhoneNumber { get; set; }

		/// <summary>
		/// Gets or sets the email address.
		/// </summary>
		/// <value>The email address.</value>
		public string Email { get; set; }

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		/// <value>The height.</value>
		public string Height { get; set; }

		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		public string Width { get; set; }

		/// <summary>
		/// Gets or sets the logo name.
		/// </summary>
		/// <value>The logo name.</value>
		public string LogoName { get; set; }

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		/// <value>The messages.</value>
		public IList<string> Messages { get; set; }

		/// <summary>
		/// Gets or sets the logo.
		/// </summary>
		/// <value>
		/// The logo.
		/// </value>
		public string Logo { get; set; }

		/// <summary>
		/// Gets or sets the name of the agent.
		/// </summary>
		/// <value>
		/// The name of the agent.
		/// </value>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the URL.
		/// </summary>
		/// <value>
		/// The URL.
		/// </value>
		public string Url { get; set; }
	}
}
