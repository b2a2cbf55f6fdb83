namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Dynamic Drive Create User API Response Class
	/// </summary>
	public class DynamicDriveEnrollUserApiResponse
	{
		/// <summary>
		/// Gets the Activation Code
		/// </summary>
		public string ActivationCode { get; set; }

		/// <summary>
		/// Gets the Dynamic Drive User Id 
		/// </summary>
		public string UserId { get; set; }
	}
}
