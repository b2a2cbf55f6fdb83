using Newtonsoft.Json;
using System;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// Removes a saved bank account; carries the same fields as the saved-card removal.
    /// </summary>
    public class CancelECheckPaymentInfoRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("policySuffix")]
        public string PolicySuffix { get; set; }

        [JsonProperty("customerPayID")]
        public Guid CustomerPayID { get; set; }

        [JsonProperty("agentId")]
        public int AgentId { get; set; }

        [JsonProperty("sourceSystem")]
        public SavedSourceSystem SourceSystem { get; set; }
    }
}
