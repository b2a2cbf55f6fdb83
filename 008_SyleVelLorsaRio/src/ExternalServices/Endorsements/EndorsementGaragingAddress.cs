/*
 * Holds one garaging address for JSON exchange. With opt-in serialization, only the six
 * JsonProperty-marked properties are written or read, so any new property also needs the
 * attribute.
 */
using Newtonsoft.Json;
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementGaragingAddress
    {
        [JsonProperty]
        public string Key { get; set; }


        [JsonProperty]
        public string Line1 { get; set; }

        [JsonProperty]
        public string Line2 { get; set; }

        [JsonProperty]
        public string City { get; set; }

        [JsonProperty]
        public string StateAbbreviation { get; set; }

        [JsonProperty]
        public PostalCode PostalCode { get; set; }
    }
}
