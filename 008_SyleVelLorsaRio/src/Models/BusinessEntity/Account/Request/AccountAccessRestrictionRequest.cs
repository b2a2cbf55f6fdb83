/*
 * Request body carrying only the policy number, serialized under the JSON name policyNumber.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Request
{
    public class AccountAccessRestrictionRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
    }
}
