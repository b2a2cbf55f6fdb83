/*
 * Request body carrying an email address and type for a driver, keyed by integer policy id, driver
 * number and priority. Employee number, user name and old value travel alongside.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class UpdateDriverEmailRequest
{
	[JsonProperty("policyId")]
	public int PolicyId { get; set; }

	[JsonProperty("driverNumber")]
	public int DriverNumber { get; set; }

	[JsonProperty("priority")]
	public int Priority { get; set; }

	[JsonProperty("emailType")]
	public string? EmailType { get; set; }

	[JsonProperty("emailAddress")]
	public string? EmailAddress { get; set; }

	[JsonProperty("employeeNumber")]
	public int EmployeeNumber { get; set; }

	[JsonProperty("userName")]
	public string? UserName { get; set; }

	[JsonProperty("oldValue")]
	public string? OldValue { get; set; }
}
