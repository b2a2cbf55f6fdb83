/*
 * Pairs an associated policy's current endorsement with its product record.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AssociatedPolicy
    {
        public EndorsementHistoryInfo CurrentEndorsement { get; set; }
        public Product Product { get; set; }
    }
}
