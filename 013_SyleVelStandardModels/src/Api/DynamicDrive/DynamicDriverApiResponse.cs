namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// DynamicDriverApiResponse Class
	/// </summary>
	public class DynamicDriverApiResponse
	{
		/// <summary>
		/// Gets or sets the dynamic drive user id.
		/// </summary>
		/// <value>The Dynamic Drive user identifier.</value>
		public string DynamicDriveUserId { get; set; }

		/// <summary>
		/// Gets or sets the dynamic drive enrolled date.
		/// </summary>
		/// <value>The dynamic drive enrolled date.</value>
		public string DynamicDriveEnrolledDate { get; set; }

		/// <summary>
		/// Gets or sets the driver number.
		/// </summary>
		/// <value>The driver number.</value>
		public int DriverNumber { get; set; }
	}
}
