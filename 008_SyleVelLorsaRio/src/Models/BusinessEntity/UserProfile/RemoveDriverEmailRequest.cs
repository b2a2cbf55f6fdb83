/*
 * Request body keyed by integer policy id, driver number and priority, plus employee number, user
 * name and the old value as a nullable string.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class RemoveDriverEmailRequest
{
	[JsonProperty("policyId")]
	public int PolicyId { get; set; }

	[JsonProperty("driverNumber")]
	public int DriverNumber { get; set; }

	[JsonProperty("priority")]
	public int Priority { get; set; }

	[JsonProperty("employeeNumber")]
	public int EmployeeNumber { get; set; }

	[JsonProperty("userName")]
	public string? UserName { get; set; }

	[JsonProperty("oldValue")]
	public string? OldValue { get; set; }
}
