/*
 * JSON body carrying a policy id and a list of phone numbers; no key is required, so a missing
 * policyId reads 0 and a missing phoneNumbers reads null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class UpdatePolicyPhoneNumbersRequest
    {
        [JsonProperty("policyId")]
        public int PolicyId { get; set; }
        [JsonProperty("phoneNumbers")]
        public List<PhoneNumber> PhoneNumbers { get; set; }
    }
}
