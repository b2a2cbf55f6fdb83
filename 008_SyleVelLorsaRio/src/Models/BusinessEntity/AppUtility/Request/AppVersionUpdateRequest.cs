/*
 * Holds the values sent to update an application's minimum and latest version strings; unlike
 * AppVersionRequest, it includes no platform.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class AppVersionUpdateRequest
{
    [JsonProperty("applicationName")]
    public AppName ApplicationName { get; set; }

    [JsonProperty("minimumVersion")]
    public string? MinimumVersion { get; set; }

    [JsonProperty("latestVersion")]
    public string? LatestVersion { get; set; }
}
