/*
 * Carries an enrollment payload with the same four keys as the Paperless confirmation request:
 * policy id, agent id, employee number and user name.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Paperless
{
    public class EnrollGoPaperlessRequest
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
