/*
 * Carries a notifications request that identifies a policy by both its numeric id and its number,
 * plus a popPage string, under camel-case keys.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Notifications
{
    public class NotificationsRequest
    {
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("popPage")]
        public string PopPage { get; set; }

        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
    }
}
