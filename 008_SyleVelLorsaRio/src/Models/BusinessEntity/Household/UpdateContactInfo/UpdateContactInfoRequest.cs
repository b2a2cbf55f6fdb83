/*
 * Request body for changing a policy's contact details: the user, employee number, effective date,
 * contact information and mailing address, each under a camel-case JSON name.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.UpdateContactInfo
{
    public class UpdateContactInfoRequest
    {      
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
      
        [JsonProperty("userName")]
        public string UserName { get; set; }
      
        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }
      
        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        [JsonProperty("dateEffective")]
        public DateTime DateEffective { get; set; }
      
        [JsonProperty("contactInformation")]
        public ContactInformation ContactInformation { get; set; }
      
        [JsonProperty("mailingAddress")]
        public MailingAddress MailingAddress { get; set; }
    }
}
