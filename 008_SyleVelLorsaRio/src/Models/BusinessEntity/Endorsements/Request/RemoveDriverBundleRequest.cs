/*
 * Identifies a driver to remove by bundle key, quote number and driver number, with none of the
 * values checked.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
     [JsonObject(MemberSerialization.OptIn)]
    public class RemoveDriverBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; set; }
        [JsonProperty]
        public int QuoteNumber { get; set; }
        [JsonProperty]
        public int DriverNumber { get; set; }
    }
}
