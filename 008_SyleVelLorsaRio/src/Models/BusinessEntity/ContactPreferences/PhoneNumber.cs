/*
 * A phone number split into area code, prefix, line number and extension, with a type, service
 * call and text consent flags and a priority, each under a camelCase JSON name. Flags left unset
 * read false, and priority reads 0.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.ContactPreferences
{
    public class PhoneNumber
    {
        [JsonProperty("areaCode")]
        public string AreaCode { get; set; }

        [JsonProperty("prefix")]
        public string Prefix { get; set; }

        [JsonProperty("lineNumber")]
        public string LineNumber { get; set; }

        [JsonProperty("extension")]
        public string Extension { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("allowServiceCalls")]
        public bool AllowServiceCalls { get; set; }

        [JsonProperty("allowServiceTexts")]
        public bool AllowServiceTexts { get; set; }

        [JsonProperty("priority")]
        public int Priority { get; set; }
    }
}
