#nullable disable
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Response
{
    /// <summary>
    /// DATA is a list here; it stays null if the key is absent, since no default is set.
    /// </summary>
    public class FormotivSignalResponse
    {
        [JsonProperty("ERROR")]
        public int Error { get; set; }

        [JsonProperty("MESSAGE")]
        public string Message { get; set; }

        [JsonProperty("DATA")]
        public IList<SignalDetail> SignalDetails { get; set; }
    }
}
