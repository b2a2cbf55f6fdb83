/*
 * Request body for a driver phone change, holding integer keys, the phone number, a PhoneType
 * value, the old phone number, a serviceTexts flag and the employee, user name and old value
 * fields.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class UpdateDriverPhoneNumberRequest
{
	[JsonProperty("policyId")]
	public int PolicyId { get; set; }

	[JsonProperty("driverNumber")]
	public int DriverNumber { get; set; }

	[JsonProperty("priority")]
	public int Priority { get; set; }

	[JsonProperty("phoneNumber")]
	public string? PhoneNumber { get; set; }

	/// <summary>
	/// PhoneType is an enum from Models.Enums, which Newtonsoft writes as its integer value unless
	/// a converter is configured.
	/// </summary>
	[JsonProperty("phoneType")]
	public PhoneType PhoneType { get; set; }

	[JsonProperty("oldPhoneNumber")]
	public string? OldPhoneNumber { get; set; }

	[JsonProperty("employeeNumber")]
	public int EmployeeNumber { get; set; }

	[JsonProperty("userName")]
	public string? UserName { get; set; }

	[JsonProperty("serviceTexts")]
	public bool ServiceTexts { get; set; }

	[JsonProperty("oldValue")]
	public string? OldValue { get; set; }
}
