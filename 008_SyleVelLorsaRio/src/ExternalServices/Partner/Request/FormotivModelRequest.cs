/*
 * Request body naming a model id, with the session id sent in the pass_through_value_1 field.
 */
#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request
{
    public class FormotivModelRequest
    {
        [JsonProperty("pass_through_value_1")]
        public string SessionId { get; set; }

        [JsonProperty("modelid")]
        public string ModelId { get; set; }
    }
}
