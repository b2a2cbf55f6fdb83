using System;

namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Dynamic Drive ReEnroll API Response Class
	/// </summary>
	public class DynamicDriveReenrollUserApiResponse
	{
		/// <summary>
		/// Gets the Score
		/// </summary>
		public int Score { get; set; }

		/// <summary>
		/// Gets the Score Order Date
		/// </summary>
		public DateTime ScoreOrderDate { get; set; }

		/// <summary>
		/// Gets the Dynamic Drive User Id
		/// </summary>
		public string UserId { get; set; }
	}
}
