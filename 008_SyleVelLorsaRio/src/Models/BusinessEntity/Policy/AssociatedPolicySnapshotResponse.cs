/*
 * Plain result holding one policy snapshot plus additional-product and ancillary snapshot lists;
 * the two lists start empty, while Messages and PolicySnapshot start null until assigned.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AssociatedPolicySnapshotResponse : IBaseResponse
    {
        public bool Successful { get; set; }
        public List<string> Messages { get; set; }
        public PolicySnapshot PolicySnapshot { get; set; }
        public List<PolicySnapshot> AdditionalProductSnapshotDetails { get; set; } = new List<PolicySnapshot>();
        public List<PolicySnapshot> AncillaryPolicySnapshotDetails { get; set; } = new List<PolicySnapshot>();
    }
}
