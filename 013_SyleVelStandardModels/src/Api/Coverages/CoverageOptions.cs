/*
 * Describes one coverage option. Json.NET requires c (code), n (name) and og (option groups) to be
 * present and non-null. The other properties keep their own names and are optional, and MapTo is
 * nullable, so it can be absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class CoverageOptions
    {
        [JsonProperty(PropertyName = "c", Required = Required.Always)]
        public string OptionCode { get; set; }

        [JsonProperty(PropertyName = "n", Required = Required.Always)]
        public string OptionName { get; set; }

        public string Label { get; set; }

        public string HelpText { get; set; }

        public IList<Mappings> Mappings { get; set; }

        public Triggers Triggers { get; set; }

        public int DisplayOrder { get; set; }

        public int? MapTo { get; set; }

        [JsonProperty(PropertyName = "og", Required = Required.Always)]
        public IList<OptionGroups> OptionGroups { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
