/*
 * Session request body holding an app identifier and benefit pairs, serialized as "appId" and
 * "benefits".
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    public class AritySessionRequest
    {
        [JsonProperty("appId")]
        public string AppId { get; set; }

        [JsonProperty("benefits")]
        public ArityBenefit[] Benefits { get; set; }
    }
}
