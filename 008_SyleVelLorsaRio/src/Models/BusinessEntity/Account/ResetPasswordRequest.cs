/*
 * Request body for a password reset, carrying the identifying fields and the new password under
 * fixed camel-case JSON names. DOB and ZipCode are plain strings, so no date or format check
 * happens on deserialization.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class ResetPasswordRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("businessName")]
        public string BusinessName { get; set; }
        [JsonProperty("dob")]
        public string DOB { get; set; }
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("newPassword")]
        public string NewPassword { get; set; }
        [JsonProperty("userName")]
        public string UserName { get; set; }
    }
}
