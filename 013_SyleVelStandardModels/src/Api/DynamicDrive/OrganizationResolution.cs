namespace SyleVel.Standard.Models.Api.DynamicDrive
{
	/// <summary>
	/// OrganizationResolution Class.
	/// </summary>
	public class OrganizationResolution
	{
		/// <summary>
		/// Gets the Company name.
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// Get the Product for this organizations name.
		/// </summary>
		public string Product { get; set; }

		/// <summary>
		/// Get the Sub-Product for this organization.
		/// </summary>
		public string SubProduct { get; set; }
	}
}
