/*
 * Request body carrying a multi-page token and a string of optional signal fields, serialised
 * under lowercase JSON names.
 */
#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request
{
    public class FormotivSignalsRequest
    {
        [JsonProperty("multipagetoken")]
        public string MultiPageToken { get; set; }

        [JsonProperty("optional_signal_fields")]
        public string SignalsField { get; set; }
    }
}
