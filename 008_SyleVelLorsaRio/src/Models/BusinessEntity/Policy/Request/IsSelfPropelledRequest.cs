/*
 * JSON body asking whether a vehicle type within a product is self-propelled; both keys are
 * required and must be non-null.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request
{
    public class IsSelfPropelledRequest
    {
        [JsonProperty("vehicleType", Required = Required.Always)]
        public string VehicleType { get; set; }

        [JsonProperty("product", Required = Required.Always)]
        public string Product { get; set; }
    }
}
