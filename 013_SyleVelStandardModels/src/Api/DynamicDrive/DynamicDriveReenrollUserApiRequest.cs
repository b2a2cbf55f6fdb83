namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Dynamic Drive ReEnroll Api Request Class
	/// </summary>
	public class DynamicDriveReenrollUserApiRequest
	{
		/// <summary>
		/// Gets or sets the Agent Id
		/// </summary>
		public int AgentId { get; set; }

		/// <summary>
		/// Gets or sets the mobile phone number on file for the driver being enrolled
		/// </summary>
		public string MobilePhoneNumber { get; set; }

		/// <summary>
		/// Gets or sets the User Id
		/// </summary>
		public string UserId { get; set; }
	}
}
