/*
 * Carries a push opt-in payload that ties a channel id and device type to a policy number and
 * policy id, a product and a brand, with an IsActive flag that defaults to false when unset.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request
{
    public class OptInOptOutPushRequest
    {
        [JsonProperty("channelId")]
        public string ChannelId { get; set; }

        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("product")]
        public string Product { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
