/*
 * Names the application whose features are requested, as an AppName enum value under the
 * applicationName key.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class AppFeatureRequest
{
    [JsonProperty("applicationName")]
    public AppName ApplicationName { get; set; }
}
