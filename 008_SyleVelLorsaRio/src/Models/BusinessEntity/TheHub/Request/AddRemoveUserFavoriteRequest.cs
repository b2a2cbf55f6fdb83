/*
 * Request body pairing a nullable string user id with an integer content id.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Request;

public class AddRemoveUserFavoriteRequest
{
    [JsonProperty("user_Id")]
    public string? User_Id { get; set; }

    [JsonProperty("content_Id")]
    public int Content_Id { get; set; }
}
