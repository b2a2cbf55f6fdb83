namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Class DynamicDriveWelcomeTextApiRequest.
	/// </summary>
	public class DynamicDriveWelcomeTextApiRequest
	{
		/// <summary>
		/// Gets or sets the policy number.
		/// </summary>
		/// <value>The policy number.</value>
		public string PolicyNumber { get; set; }

		/// <summary>
		/// Gets or sets the employee number.
		/// </summary>
		/// <value>The employee number.</value>
		public int EmployeeNumber { get; set; }
	}
}
