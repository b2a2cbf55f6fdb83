/*
 * Carries a payload that links a channel id to a policy number and numeric policy id; these are
 * three of the keys that OptInOptOutPushRequest also sends.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request
{
    public class OptInPolicyIdUpdateRequest
    {
        [JsonProperty("channelId")]
        public string ChannelId { get; set; }

        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
    }
}
