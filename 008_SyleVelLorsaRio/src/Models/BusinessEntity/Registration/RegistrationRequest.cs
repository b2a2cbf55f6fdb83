/*
 * Carries the fields of a registration submission, each bound by Newtonsoft.Json to a camelCase
 * key, such as DOB to "dob". Every value, the date of birth included, is a plain string, with no
 * parsing or checking here.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Registration
{
    public class RegistrationRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("dob")]
        public string DOB { get; set; }
        [JsonProperty("userName")]
        public string UserName { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("businessName")]
        public string BusinessName { get; set; }
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
    }
}
