/*
 * Login request body whose JSON names are fixed by JsonProperty; AllPolicies is a plain bool, so
 * it is false when absent from the JSON.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class LoginRequest
    {
        [JsonProperty("userName")]
        public string UserName { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("ipAddress")]
        public string IPAddress { get; set; }
        [JsonProperty("allPolicies")]
        public bool AllPolicies { get; set; }

    }
}
