/*
 * Request body with a nullable string user id and an integer content id, shaped like the favorite
 * request.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Request;

public class AddRemoveUserReadRequest
{
    [JsonProperty("user_Id")]
    public string? User_Id { get; set; }

    [JsonProperty("content_Id")]
    public int Content_Id { get; set; }
}
