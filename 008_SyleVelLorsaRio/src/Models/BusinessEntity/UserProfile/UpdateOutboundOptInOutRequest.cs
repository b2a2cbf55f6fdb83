/*
 * Request body for outbound calls opt-in, where both the new setting and OldValue are nullable
 * strings rather than bools as in the marketing request.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class UpdateOutboundOptInOutRequest
{
	[JsonProperty("policyId")]
	public int PolicyId { get; set; }

	[JsonProperty("outboundCallsOptIn")]
	public string? OutboundCallsOptIn { get; set; }

	[JsonProperty("employeeNumber")]
	public int EmployeeNumber { get; set; }

	[JsonProperty("userName")]
	public string? UserName { get; set; }

	[JsonProperty("oldValue")]
	public string? OldValue { get; set; }
}
