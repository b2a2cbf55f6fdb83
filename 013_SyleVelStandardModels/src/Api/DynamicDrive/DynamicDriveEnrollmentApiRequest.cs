using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Dynamic Drive Enroll Api Request Class
	/// </summary>
	public class DynamicDriveEnrollmentApiRequest
	{
		/// <summary>
		/// Gets or sets the Quote Number
		/// </summary>
		public int QuoteNumber { get; set; }

		/// <summary>
		/// Gets or sets the Agent Id
		/// </summary>
		public int AgentId { get; set; }

		/// <summary>
		/// Gets or sets the Product
		/// </summary>
		public string Product { get; set; }

		/// <summary>
		/// Gets or sets the Effective Date
		/// </summary>
		public string EffectiveDate { get; set; }

		/// <summary>
		/// Gets or sets the Received Date
		/// </summary>
		public string ReceivedDate { get; set; }

		/// <summary>
		/// Get or set the drivers to be sent for dynamic drive enrollment
		/// </summary>
		public Dictionary<string, DriversEnrolledInDynamicDrive> Drivers { get; set; }
	}
}
