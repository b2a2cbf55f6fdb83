#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Response
{
    /// <summary>
    /// AUTH_CODE is read only as text; Error is an int, so a missing key deserializes as 0.
    /// </summary>
    public class FormotivTokenResponse
    {
        [JsonProperty("MESSAGE")]
        public string Message { get; set; }

        [JsonProperty("ERROR")]
        public int Error { get; set; }

        [JsonProperty("AUTH_CODE")]
        public string AuthCode { get; set; }
    }
}
