/*
 * Splits one phone number into area code, prefix, line number and extension strings, with a type
 * label, two per-number consent flags for service calls and texts, and an integer priority.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class PhoneNumber
    {
        [JsonProperty("areaCode")]
        public string? AreaCode { get; set; }

        [JsonProperty("prefix")]
        public string? Prefix { get; set; }

        [JsonProperty("lineNumber")]
        public string? LineNumber { get; set; }

        [JsonProperty("extension")]
        public string? Extension { get; set; }

        [JsonProperty("type")]
        public string? Type { get; set; }

        [JsonProperty("allowServiceCalls")]
        public bool AllowServiceCalls { get; set; }

        [JsonProperty("allowServiceTexts")]
        public bool AllowServiceTexts { get; set; }

        /// <summary>
        /// Priority defaults to 0 when the JSON key is absent, just as the two consent flags
        /// default to false.
        /// </summary>
        [JsonProperty("priority")]
        public int Priority { get; set; }
    }
}
