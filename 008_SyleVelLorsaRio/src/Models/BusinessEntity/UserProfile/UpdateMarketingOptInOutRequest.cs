/*
 * Request body setting a marketing opt-out flag for a policy. Here OldValue is a bool, unlike the
 * string old values of the driver requests.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;

public class UpdateMarketingOptInOutRequest
{
	[JsonProperty("policyId")]
	public int PolicyId { get; set; }

	[JsonProperty("marketingOptOut")]
	public bool MarketingOptOut { get; set; }

	[JsonProperty("employeeNumber")]
	public int EmployeeNumber { get; set; }

	[JsonProperty("userName")]
	public string? UserName { get; set; }

	[JsonProperty("oldValue")]
	public bool OldValue { get; set; }
}
