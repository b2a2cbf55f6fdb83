/*
 * Asks for version data for one application on one platform, given as AppName and AppPlatform enum
 * values.
 */
using SyleVel.LorsaRio.Models.Enums;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class AppVersionRequest
{
    [JsonProperty("applicationName")]
    public AppName ApplicationName { get; set; }

    [JsonProperty("applicationPlatform")]
    public AppPlatform ApplicationPlatform { get; set; }

}
