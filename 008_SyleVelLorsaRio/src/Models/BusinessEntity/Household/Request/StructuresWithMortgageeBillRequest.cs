/*
 * Request body with just the policy id, named "policyId" in JSON.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Request
{
    public class StructuresWithMortgageeBillRequest
    {
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
    }
}
