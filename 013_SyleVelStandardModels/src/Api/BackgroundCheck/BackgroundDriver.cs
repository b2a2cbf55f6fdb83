/*
 * Describes one driver sent for a background report. It pairs a driver number and status with
 * licence state and number, name parts, date of birth and gender.
 */
#region using directives

using System;

#endregion

namespace SyleVel.Standard.Models.Api.BackgroundCheck
{ 
	public class BackgroundDriver
	{
		public int DriverNumber { get; set; }
		public string DriverStatus { get; set; }
		public string DriverLicenseState { get; set; }
		public string DriverLicenseNumber { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public DateTime DateOfBirth { get; set; }
		public string Gender { get; set; }
	}
}
