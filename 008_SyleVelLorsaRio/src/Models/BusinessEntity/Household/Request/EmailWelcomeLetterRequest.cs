/*
 * Request body carrying only the policy id, sent as JSON "policyId".
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Request
{
    public class EmailWelcomeLetterRequest
    {
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
    }
}
