using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    /// <summary>
    /// Amount is a string; callers must parse it.
    /// </summary>
    public class NsdCredit
    {
        // Service order number
        [JsonProperty("token")]
        public string Token { get; set; }

        // Indication of credit status. Allowed values:
        // Cancelled- Credit canceled
        // Pending- Credit is pending
        // Authorized Credit has been authorized
        // Authorization_Failed - Credit has failed to authorize
        // Reversed - Credit has been reversed
        // Processing - Credit is processing
        // Refunded - Credit has been refunded
        // Over The Limit - Credit is over limit and cannot be authorized
        // Processor Down - Credit Card Processing Down
        [JsonProperty("status")]
        public string Status { get; set; }

        // Dollar amount of credit
        [JsonProperty("amount")]
        public string Amount { get; set; }

        // Date & time that credit was made
        [JsonProperty("purchaseTimestamp")]
        public DateTime? PurchaseTimestamp { get; set; }
    }
}
