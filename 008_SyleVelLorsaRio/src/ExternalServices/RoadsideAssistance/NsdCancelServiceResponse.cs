/*
 * Cancel-service reply carrying a single string read from the JSON "requestResponse" member.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    public class NsdCancelServiceResponse
    {
        [JsonProperty("requestResponse")]
        public string requestResponse { get; set; }
    }
}
