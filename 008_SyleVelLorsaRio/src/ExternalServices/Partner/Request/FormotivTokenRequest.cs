/*
 * Request body with a user id and passphrase, serialised as userid and passphrase.
 */
#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Request;

public class FormotivTokenRequest
{
    [JsonProperty("userid")]
    public string UserId { get; set; }

    [JsonProperty("passphrase")]
    public string PassPhrase { get; set; }
}
