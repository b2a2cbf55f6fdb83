/*
 * Reads an ID card service reply: IdCardResponse holds a success flag, errors and messages around
 * a Value whose PrintIssuanceDetails array lists each job's description, id, exception messages
 * and file string.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Documents.Household
{
    public class IdCardResponse
    {
        [JsonProperty("value")]
        public Value Value { get; set; }

        [JsonProperty("errors")]
        public string[] Errors { get; set; }

        [JsonProperty("isSuccessful")]
        public bool IsSuccessful { get; set; }

        [JsonProperty("messages")]
        public string[] Messages { get; set; }
    }

    public class Value
    {
        /// <summary>
        /// With no JsonProperty here, Newtonsoft matches this property to its JSON key by name,
        /// ignoring case.
        /// </summary>
        public Printissuancedetail[] PrintIssuanceDetails { get; set; }
    }

    public class Printissuancedetail
    {
        [JsonProperty("jobDescription")]
        public string JobDescription { get; set; }

        [JsonProperty("jobId")]
        public string JobId { get; set; }

        [JsonProperty("exceptionMessages")]
        public string[] ExceptionMessages { get; set; }

        [JsonProperty("file")]
        public string File { get; set; }
    }
}
