/*
 * Request body like the email removal one but with a phoneNumber string. It holds integer policy
 * id, driver number, priority and employee number, plus a nullable user name and old value.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class RemoveDriverPhoneNumberRequest
{
	[JsonProperty("policyId")]
	public int PolicyId { get; set; }

	[JsonProperty("driverNumber")]
	public int DriverNumber { get; set; }

	[JsonProperty("priority")]
	public int Priority { get; set; }

	[JsonProperty("phoneNumber")]
	public string? PhoneNumber { get; set; }

	[JsonProperty("employeeNumber")]
	public int EmployeeNumber { get; set; }

	[JsonProperty("userName")]
	public string? UserName { get; set; }

	[JsonProperty("oldValue")]
	public string? OldValue { get; set; }
}
