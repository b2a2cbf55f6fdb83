/*
 * Carries an autopay removal for an account holder and primary policy, with employee, agent, user,
 * login type, site and action fields, each sent under the JSON key in its attribute.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request
{
    public class RemoveAutoPayRequest
    {
        [JsonProperty("accountHolderId")]
        public int AccountHolderId { get; set; }

        [JsonProperty("primaryPolicyId")]
        public int PrimaryPolicyId { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("agentId")]
        public int AgentId { get; set; }

        /// <summary>
        /// A value type, so it is never null; an unset value is default(DateTime).
        /// </summary>
        [JsonProperty("effectiveDate")]
        public DateTime EffectiveDate { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("loginType")]
        public string LoginType { get; set; }

        [JsonProperty("siteName")]
        public string SiteName { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }
    }
}
