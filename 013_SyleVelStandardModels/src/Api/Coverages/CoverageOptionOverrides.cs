/*
 * Uses Json.NET short keys: c holds the required, non-null coverage code, and o holds an optional
 * list of coverage options.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class CoverageOptionOverrides
    {
        [JsonProperty(PropertyName = "c", Required = Required.Always)]
        public string CoverageCode { get; set; }

        [JsonProperty(PropertyName = "o", Required = Required.Default)]
        public IList<CoverageOptions> CoverageOptions { get; set; }
    }
}
