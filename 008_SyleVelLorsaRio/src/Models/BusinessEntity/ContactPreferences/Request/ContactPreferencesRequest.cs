/*
 * Contact preferences sent for a policy: email consent flags and address, employee, login and user
 * details, the endorsement effective date and a list of PhoneNumber entries, each under a
 * camelCase JSON name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.ContactPreferences.Request
{
    public class ContactPreferencesRequest
    {
        [JsonProperty("allowMarketingEmails")]
        public bool AllowMarketingEmails { get; set; }

        [JsonProperty("allowTransactionalEmails")]
        public bool AllowTransactionalEmails { get; set; }

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue and is still written.
        /// </summary>
        [JsonProperty("endorsementDateEffective")]
        public DateTime EndorsementDateEffective { get; set; }

        [JsonProperty("loginType")]
        public string LoginType { get; set; }

        /// <summary>
        /// Null until assigned; no empty list is created here.
        /// </summary>
        [JsonProperty("phoneNumbers")]
        public List<PhoneNumber> PhoneNumbers { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }
    }
}
