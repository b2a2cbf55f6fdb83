using System;

namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// Dynamic Drive Search User Api Request Class
	/// </summary>
	public class DynamicDriveSearchUserApiRequest
	{
		/// <summary>
		/// Gets or sets the Agent Id
		/// </summary>
		public int AgentId { get; set; }

		/// <summary>
		/// Gets or sets the driver's birth date
		/// </summary>
		public DateTime BirthDate { get; set; }

		/// <summary>
		/// Gets or sets the driver's license number
		/// </summary>
		public string DriverLicenseNumber { get; set; }

		/// <summary>
		/// Gets or sets the driver's license state
		/// </summary>
		public string DriverLicenseState { get; set; }

		/// <summary>
		/// Gets or sets the driver's license status code
		/// </summary>
		public string DriverLicenseStatus { get; set; }

		/// <summary>
		/// Gets or sets the driver's first name
		/// </summary>
		public string FirstName { get; set; }

		/// <summary>
		/// Gets or sets the driver's last name
		/// </summary>
		public string LastName { get; set; }
	}
}
