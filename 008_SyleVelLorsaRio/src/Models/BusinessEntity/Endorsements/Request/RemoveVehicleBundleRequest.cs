/*
 * Identifies a vehicle to remove by bundle key, quote number and vehicle number, with none of the
 * values checked.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class RemoveVehicleBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; set; }
        [JsonProperty]
        public int QuoteNumber { get; set; }
        [JsonProperty]
        public int VehicleNumber { get; set; }
    }
}
