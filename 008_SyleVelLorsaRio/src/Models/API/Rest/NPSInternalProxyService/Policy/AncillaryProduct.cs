/*
 * Bundles an ancillary product's core details, sub-data and coverages. Each pair of same-typed
 * properties is independent, so a value set on one is not seen through the other.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AncillaryProduct
    {
        public CorePolicyDetails CorePolicyDetails { get; set; }
        public CorePolicyDetails CorePolicy { get; set; }
        public SubDataInfo SubData { get; set; }
        public SubDataInfo Subdata { get; set; }
        public Coverages Coverages { get; set; }
    }
}
