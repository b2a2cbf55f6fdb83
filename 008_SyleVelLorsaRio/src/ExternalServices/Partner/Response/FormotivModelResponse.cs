#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Response
{
    /// <summary>
    /// Wire names are upper-case, so each property carries its exact key in JsonProperty.
    /// </summary>
    public class FormotivModelResponse
    {
        [JsonProperty("ERROR")]
        public int Error { get; set; }

        [JsonProperty("MESSAGE")]
        public string Message { get; set; }

        [JsonProperty("DATA")]
        public ModelDetails ModelDetails { get; set; }
    }
}
