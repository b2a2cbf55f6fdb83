/*
 * Carries an enrollment payload for a policy: the e-signature and go-paperless selection flags,
 * the marketing-email consent, the consent timestamp, the employee number, login type and user
 * name, and an email address sent under the key insEmail.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    /// <summary>
    /// This class is distinct from the Paperless namespace's EnrollGoPaperlessRequest, which holds
    /// only policy, agent, employee and user fields.
    /// </summary>
    public class EnrollGoPaperlessRequest
    {
        [JsonProperty("allowMarketingEmails")]
        public bool AllowMarketingEmails { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("isESignatureSelected")]
        public bool IsESignatureSelected { get; set; }

        [JsonProperty("isGoPaperlessSelected")]
        public bool IsGoPaperlessSelected { get; set; }

        /// <summary>
        /// The property is non-nullable, so an unset value serializes as DateTime.MinValue instead
        /// of being left out.
        /// </summary>
        [JsonProperty("goPaperlessConsentDate")]
        public DateTime GoPaperlessConsentDate { get; set; }

        [JsonProperty("loginType")]
        public string? LoginType { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("userName")]
        public string? UserName { get; set; }

        [JsonProperty("insEmail")]
        public string? InsEmail { get; set; }
    }
}
