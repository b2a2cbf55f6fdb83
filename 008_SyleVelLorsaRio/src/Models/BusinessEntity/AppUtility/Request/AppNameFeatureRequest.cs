/*
 * Identifies one feature of one application by pairing an AppName value with a feature name
 * string.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request
{
    public class AppNameFeatureRequest
    {
        [JsonProperty("applicationName")]
        public AppName ApplicationName { get; set; }

        [JsonProperty("applicationFeature")]
        public string? ApplicationFeature { get; set; }
    }
}
