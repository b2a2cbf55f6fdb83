/*
 * Sends a single integer, UpdateValue, under the updateValue key.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;

public class AppTemporarilyDownRequest
{
    [JsonProperty("updateValue")]
    public int UpdateValue { get; set; }

}
