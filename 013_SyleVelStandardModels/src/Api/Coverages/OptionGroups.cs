/*
 * Holds one option group in Json.NET short form. Keys c (id) and v (selected value) must be
 * present and non-null, while vs, a string-to-string option map, and f, a list of filter
 * conditions, are optional.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class OptionGroups
    {
        [JsonProperty(PropertyName = "c", Required = Required.Always)]
        public string OptionGroupdId { get; set; }

        [JsonProperty(PropertyName = "v", Required = Required.Always)]
        public string SelectedValue { get; set; }

        [JsonProperty(PropertyName = "vs", Required = Required.Default)]
        public IDictionary<string, string> OptionValues { get; set; }

        [JsonProperty(PropertyName = "f", Required = Required.Default)]
        public IList<FilterCondition> FilterConditions { get; set; }
    }
}
