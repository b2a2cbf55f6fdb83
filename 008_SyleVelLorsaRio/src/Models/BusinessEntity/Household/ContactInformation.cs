/*
 * Holds a contact record read from JSON: a list of PhoneNumber entries, an optional email address
 * and two email consent flags, which stay false when their keys are absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class ContactInformation
    {
        [JsonProperty("phoneNumbers")]
        public List<PhoneNumber>? PhoneNumbers { get; set; }

        [JsonProperty("emailAddress")]
        public string? EmailAddress { get; set; }

        [JsonProperty("allowMarketingEmails")]
        public bool AllowMarketingEmails { get; set; }

        [JsonProperty("allowTransactionalEmails")]
        public bool AllowTransactionalEmails { get; set; }
    }
}
