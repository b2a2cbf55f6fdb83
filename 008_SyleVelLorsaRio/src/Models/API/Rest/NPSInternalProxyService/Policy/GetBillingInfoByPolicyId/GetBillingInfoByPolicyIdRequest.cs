/*
 * Holds the inputs for a billing lookup: an integer policy id, which is 0 when unset, and an
 * optional product string.
 */
using SyleVel.LorsaRio.Models;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetBillingInfoByPolicyId
{
    /// <summary>
    /// Request for GetBillingInfoByPolicyId
    /// </summary>
    public class GetBillingInfoByPolicyIdRequest
    {
        public int PolicyId { get; set; }
        public string? Product { get; set; }
    }
}
