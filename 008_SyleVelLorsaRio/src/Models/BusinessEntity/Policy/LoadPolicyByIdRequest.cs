/*
 * JSON body selecting one policy by number and term; neither key is required, so absent keys keep
 * their defaults.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class LoadPolicyByIdRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
        [JsonProperty("policyTerm")]
        public PolicyTerm PolicyTerm { get; set; }

    }
}
