/*
 * JSON body pairing an email address with a policy number; neither key is required, so a missing
 * one stays null.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class UpdateEmailRequest
    {
        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
    }
}
