/*
 * Request body for a quick-pay login. JsonProperty fixes the camel-case JSON names, so renaming a
 * property does not change the name on the wire.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class LoginQuickPayRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("businessName")]
        public string BusinessName { get; set; }
        [JsonProperty("brand")]
        public string Brand { get; set; }
    }
}
