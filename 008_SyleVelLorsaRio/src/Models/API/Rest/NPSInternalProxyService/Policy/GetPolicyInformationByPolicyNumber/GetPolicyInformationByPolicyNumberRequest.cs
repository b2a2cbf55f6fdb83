/*
 * Wraps a single policy number string, which is null until set.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetPolicyInformationByPolicyNumber
{
    public class GetPolicyInformationByPolicyNumberRequest
    {
        public string PolicyNumber { get; set; }
    }
}
