/*
 * Name, type and address of one additional interest, carried in
 * AddAdditionalInterestBundleRequest's list; all seven members are plain strings, serialized
 * opt-in, with no checks in this class.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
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
