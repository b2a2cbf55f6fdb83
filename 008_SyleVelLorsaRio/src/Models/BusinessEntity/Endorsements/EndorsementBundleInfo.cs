/*
 * Pairs a bundle key with a quote number; opt-in serialization writes and reads only these two
 * properties.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementBundleInfo
    {
        [JsonProperty]
        public BundleKey Key { get; set; }

        [JsonProperty]
        public int QuoteNumber { get; set; }
    }
}
