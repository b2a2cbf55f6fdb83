/*
 * A name and postal address record for JSON. Serialization is opt-in, and all six members are
 * marked without names, so each JSON key equals its property name.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    [JsonObject(MemberSerialization.OptIn)]
    public class NameAddressInfo
    {
        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string AddressLine1 { get; set; }

        [JsonProperty]
        public string AddressLine2 { get; set; }

        [JsonProperty]
        public string City { get; set; }

        [JsonProperty]
        public string StateAbbreviation { get; set; }

        [JsonProperty]
        public PostalCode PostalCode { get; set; }
    }
}
