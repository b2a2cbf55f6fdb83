namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Dynamic Drive Search User API Response Class
	/// </summary>
	public class DynamicDriveSearchUserApiResponse
	{
		/// <summary>
		/// Gets the Dynamic Drive User Id
		/// </summary>
		public string UserId { get; set; }
	}
}
