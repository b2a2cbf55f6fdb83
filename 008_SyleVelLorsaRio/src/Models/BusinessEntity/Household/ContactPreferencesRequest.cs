/*
 * Carries a contact-preferences update, pairing the consent flags and email address with phone
 * numbers, the policy and employee ids, the login type, the user name and the endorsement's
 * effective date, all mapped to camel-case JSON keys.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class ContactPreferencesRequest
    {
        [JsonProperty("allowMarketingEmails")]
        public bool AllowMarketingEmails { get; set; }

        [JsonProperty("allowTransactionalEmails")]
        public bool AllowTransactionalEmails { get; set; }

        [JsonProperty("emailAddress")]
        public string? EmailAddress { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// The property is not nullable, so a request built without setting it serializes
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("endorsementDateEffective")]
        public DateTime EndorsementDateEffective { get; set; }

        [JsonProperty("loginType")]
        public string? LoginType { get; set; }

        /// <summary>
        /// This is an array, whereas ContactInformation holds phone numbers in a List, so copying
        /// between the two needs a conversion such as ToArray.
        /// </summary>
        [JsonProperty("phoneNumbers")]
        public PhoneNumber[]? PhoneNumbers { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("userName")]
        public string? UserName { get; set; }
    }
}
