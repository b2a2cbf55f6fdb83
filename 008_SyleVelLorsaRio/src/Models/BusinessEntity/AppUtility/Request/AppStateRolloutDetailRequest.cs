/*
 * Describes an application's rollout for one state, plan code and product, with an active flag and
 * a rate manual number. Here the application name is a plain string, not the AppName enum that the
 * other AppUtility requests use.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class AppStateRolloutDetailRequest
{
    [JsonProperty("appName")]
    public string? AppName { get; set; }

    [JsonProperty("state")]
    public string? State { get; set; }

    [JsonProperty("description")]
    public string? Description { get; set; }

    [JsonProperty("planCode")]
    public string? PlanCode { get; set; }

    [JsonProperty("product")]
    public string? Product { get; set; }

    [JsonProperty("isActive")]
    public bool IsActive { get; set; }

    [JsonProperty("rateManual")]
    public int RateManual { get; set; }
}
