/*
 * Same shape as the notification request, with a required policyId stored in PolicyNumber and an
 * optional policySuffix.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.UndeliverableMailNotifications.Request;

public class UpdateActionTakenRequest
{
   [JsonProperty("policyId", Required = Required.Always)]
   public string PolicyNumber { get; set; }

   [JsonProperty("policySuffix")]
   public string PolicySuffix { get; set; }
}
