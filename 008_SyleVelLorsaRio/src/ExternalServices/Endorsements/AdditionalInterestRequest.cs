/*
 * Opt-in JSON shape for an additional interest: its name, type and a flat address, each a string
 * written under its own name. It does not derive from RestRequestObject.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AdditionalInterestRequest
    {
        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string AdditionalInterestType { get; set; }

        [JsonProperty]
        public string Address { get; set; }

        [JsonProperty]
        public string Address2 { get; set; }

        [JsonProperty]
        public string City { get; set; }

        [JsonProperty]
        public string State { get; set; }

        [JsonProperty]
        public string Zip { get; set; }
    }
}
