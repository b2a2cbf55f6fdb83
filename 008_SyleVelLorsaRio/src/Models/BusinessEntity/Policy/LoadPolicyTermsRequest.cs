/*
 * JSON body naming the policy whose terms are wanted; policyNumber is optional.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class LoadPolicyTermsRequest
    {
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }
    }
}
