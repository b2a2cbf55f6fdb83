#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request
{
    /// <summary>
    /// PrimaryDriverId is an int; 0 is also what an unset value serializes as.
    /// </summary>
    public class VehicleData
    {
        [JsonProperty("primary_driver")]
        public int PrimaryDriverId { get; set; }
    }
}
