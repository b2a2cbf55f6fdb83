/*
 * Holds a postal address for an endorsement as settable strings plus a PostalCode value. With
 * opt-in serialization, Json.NET reads and writes only the members marked JsonProperty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementAddress
    {
        [JsonProperty]
        public string Line1 { get; set; }
        [JsonProperty]
        public string Line2 { get; set; }
        [JsonProperty]
        public string City { get; set; }
        [JsonProperty]
        public string CountryAbbreviation { get; set; }
        [JsonProperty]
        public string StateAbbreviation { get; set; }
        [JsonProperty]
        public PostalCode PostalCode { get; set; }
    }
}
