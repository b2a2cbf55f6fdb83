/*
 * Declares the same eleven properties, with the same JSON names and types, as
 * ChatAvailabilityRequest, so an instance of either serializes to the same JSON shape. The two
 * remain distinct types, so one cannot be passed where the other is expected without copying its
 * values across.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat
{
    public class ChatAvailablilityRequest
    {
        [JsonProperty("quoteNumber")]
        public string QuoteNumber { get; set; }

        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("bypassChatbot")]
        public bool BypassChatbot { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("channel")]
        public string Channel { get; set; }

        [JsonProperty("chatSource")]
        public string ChatSource { get; set; }

        [JsonProperty("department")]
        public string Department { get; set; }

        [JsonProperty("lineOfBusiness")]
        public string LineOfBusiness { get; set; }

        [JsonProperty("planCode")]
        public string PlanCode { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("subProduct")]
        public string SubProduct { get; set; }
    }
}
