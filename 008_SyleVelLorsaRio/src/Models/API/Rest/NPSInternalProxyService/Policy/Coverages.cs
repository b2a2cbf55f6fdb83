/*
 * Splits a policy's coverages into policy-level and vehicle-level lists of CoreCoverageInfo under
 * a PolicyId. Both lists start null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Coverages
    {
        public int PolicyId { get; set; }
        public List<CoreCoverageInfo> PolicyCoverages { get; set; }
        public List<CoreCoverageInfo> VehicleCoverages { get; set; }
    }
}
