/*
 * Request body for cancelling a saved credit-card payment. Newtonsoft.Json serializes its
 * properties under the camel-case names given in the JsonProperty attributes.
 */
using Newtonsoft.Json;
using System;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;


namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class CanelCreditCardPaymentInfoRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("policySuffix")]
        public string PolicySuffix { get; set; }

        /// <summary>
        /// Serialized as a Guid string; a default instance sends the all-zero Guid rather than
        /// omitting the field.
        /// </summary>
        [JsonProperty("customerPayID")]
        public Guid CustomerPayID { get; set; }

        [JsonProperty("agentId")]
        public int AgentId { get; set; }
        [JsonProperty("sourceSystem")]
        public SavedSourceSystem SourceSystem { get; set; }
    }
}
