/*
 * Request body for a welcome-letter job: issuance mode text plus policy, endorsement and employee
 * numbers, each under a camel-case JSON name.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Request
{
    public class WelcomeLetterJobIdRequest
    {
        [JsonProperty("issuanceMode")]
        public string IssuanceMode { get; set; }
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
        [JsonProperty("endorsementNumber")]
        public int EndorsementNumber { get; set; }
        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }
    }
}
