/*
 * Carries a lookup payload that identifies a policy by its number and suffix strings, sent under
 * camel-case keys.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class UndeliverableMailRequest
    {
        [JsonProperty("policyNumber")]
        public string? PolicyNumber { get; set; }

        [JsonProperty("policySuffix")]
        public string? PolicySuffix { get; set; }
    }
}
