/*
 * Request body pairing a nullable user id with a nullable areas string, both optional in JSON.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Request;

public class ContentRequest
{
    [JsonProperty("user_Id")]
    public string? User_Id { get; set; }

    [JsonProperty("areas")]
    public string? Areas { get; set; }
}
