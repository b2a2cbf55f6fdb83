/*
 * Result of a lookup of available coverages, split into a policy-level part and a per-vehicle
 * collection, alongside the usual success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    public class AvailableCoveragesBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private PolicyCoverageInfo _Policy = default(PolicyCoverageInfo);
        private VehicleCoverageCollection _Vehicles = default(VehicleCoverageCollection);

        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Policy and Vehicles start as null and are assigned through the inherited Set, so readers
        /// must check for null when the call did not fill them.
        /// </summary>
        public PolicyCoverageInfo Policy
        {
            get { return _Policy; }
            set { Set(ref _Policy, value); }
        }

        public VehicleCoverageCollection Vehicles
        {
            get { return _Vehicles; }
            set { Set(ref _Vehicles, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
