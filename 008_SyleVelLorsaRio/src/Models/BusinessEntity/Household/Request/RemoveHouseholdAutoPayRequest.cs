/*
 * Request body naming the policy and the user id, sent under camel-case JSON names.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Request
{
    public class RemoveHouseholdAutoPayRequest
    {        
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
        [JsonProperty("userId")]
        public string UserId { get; set; }
    }
}
