/*
 * Reports whether a document job was created and gives its id, both read from camelCase JSON keys.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Documents.Household
{
    public class WelcomeLetterResponse
    {
        [JsonProperty("jobCreated")]
        public bool JobCreated { get; set; }

        [JsonProperty("jobID")]
        public string JobID { get; set; }
    }
}
