/*
 * Holds the values sent to save one application feature setting: the application, the feature name
 * and an Enabled value.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class AppFeatureSaveRequest
{
    [JsonProperty("applicationName")]
    public AppName ApplicationName { get; set; }

    [JsonProperty("applicationFeature")]
    public string? ApplicationFeature { get; set; }

    /// <summary>
    /// Enabled is sent as a JSON number, not a boolean.
    /// </summary>
    [JsonProperty("enabled")]
    public int Enabled { get; set; }
}
