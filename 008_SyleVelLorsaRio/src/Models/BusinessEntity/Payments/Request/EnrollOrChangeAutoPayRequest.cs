/*
 * Carries an autopay enrollment or change for one account holder and primary policy, serialized by
 * Newtonsoft.Json under the camel-case key in each JsonProperty attribute. Payment details travel
 * in separate e-check and credit card objects, which are both reference types and null unless set.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request
{
    public class EnrollOrChangeAutoPayRequest
    {
        /// <summary>
        /// The attribute fixes the JSON key, so renaming the C# property leaves the wire name
        /// unchanged.
        /// </summary>
        [JsonProperty("accountHolderId")]
        public int AccountHolderId { get; set; }

        [JsonProperty("primaryPolicyId")]
        public int PrimaryPolicyId { get; set; }

        [JsonProperty("newPaymentMethod")]
        public string NewPaymentMethod { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("agentId")]
        public int AgentId { get; set; }

        /// <summary>
        /// Has no default, so an unset draft day stays 0, unlike DesiredDraftDay in the
        /// scheduled-info request, which starts at 1.
        /// </summary>
        [JsonProperty("draftDay")]
        public int DraftDay { get; set; }

        [JsonProperty("eCheckPaymentInfo")]
        public ECheckPaymentInfo ECheckPaymentInfo { get; set; }
        [JsonProperty("creditCardPaymentInfo")]
        public CreditCardPaymentInfo CreditCardPaymentInfo { get; set; }

        /// <summary>
        /// A value type that is never null; if left unset it holds default(DateTime).
        /// </summary>
        [JsonProperty("effectiveDate")]
        public DateTime EffectiveDate { get; set; }

        [JsonProperty("loginType")]
        public string LoginType { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("siteName")]
        public string SiteName { get; set; }
    }
}
