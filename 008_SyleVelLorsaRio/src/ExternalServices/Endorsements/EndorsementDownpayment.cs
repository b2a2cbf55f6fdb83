/*
 * Down payment record for a policy quote; opt-in serialization writes all three properties under
 * their own names, with no validation.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementDownpayment
    {
        [JsonProperty]
        public int PolicyId { get; set; }

        [JsonProperty]
        public int QuoteNumber { get; set; }

        [JsonProperty]
        public decimal DownpaymentAmount { get; set; }
    }
}
