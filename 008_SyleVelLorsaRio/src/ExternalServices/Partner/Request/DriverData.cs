/*
 * Describes one driver in an ad display request; the birth date is sent as a string and the sr_22
 * flag as an integer.
 */
#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request
{
    public class DriverData
    {
        [JsonProperty("birth_date")]
        public string BirthDate { get; set; }
        [JsonProperty("sr_22")]
        public int Sr22 { get; set; }
        [JsonProperty("credit_rating")]
        public string CreditRating { get; set; }
    }
}
