/*
 * One benefit entry, written as a JSON object with lowercase "key" and "value" members.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    public class ArityBenefit
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
