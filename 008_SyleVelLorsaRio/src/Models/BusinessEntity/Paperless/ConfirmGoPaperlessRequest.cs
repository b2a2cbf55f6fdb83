/*
 * Carries a confirmation payload naming a policy, agent, employee and user. It shares its class
 * name with the Household version, which sends different keys.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Paperless
{
    public class ConfirmGoPaperlessRequest
    {
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("agentId")]
        public int AgentId { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("userName")]
        public string? UserName { get; set; }
    }
}
