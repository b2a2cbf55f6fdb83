/*
 * Request body whose policyId key, mapped onto PolicyNumber, must be present and non-null or
 * Newtonsoft deserialization throws. The policySuffix key is optional.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UndeliverableMailNotifications.Request;

public class UndeliverableMailNotificationRequest
{
	[JsonProperty("policyId", Required = Required.Always)]
	public string PolicyNumber { get; set; }

	[JsonProperty("policySuffix")]
	public string PolicySuffix { get; set; }
}
