/*
 * Envelope for a policy lookup that holds a correlation id, a success flag, lists of messages and
 * errors, and the PolicyInformation payload in Value.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.Policy
{
    public class GetPolicyInfoByPolicyIDResponse
    {
        public string CorrelationId { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public List<string> Errors { get; set; }
        public PolicyInformation Value { get; set; }
    }
}
