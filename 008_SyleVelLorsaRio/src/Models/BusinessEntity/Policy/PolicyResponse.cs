/*
 * Result of loading a policy: the success flag and messages, the account holder's id, the policy
 * details and any associated policies. Scalars are written through Set and the reference members
 * through SetDirty. Both constructors leave a new instance with a PolicyInfo object and an empty
 * associated-policy list.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicyResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        private int _accountHolderId;
        private PolicyInfo _policyInfo;
        private List<AssociatedPolicy> _associatedPolicies = new List<AssociatedPolicy>();

        public PolicyResponse()
        {
            _policyInfo = new PolicyInfo();
        }

        /// <summary>
        /// The tracked form gives the nested PolicyInfo the same flags; the associated-policy list
        /// comes from its field initializer in both forms.
        /// </summary>
        public PolicyResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            _policyInfo = new PolicyInfo(trackChanges, isIgnorePropertyChanged);
        }
        public bool Successful
        {
            get { return _successful; }
            set { this.Set(ref _successful, value); }
        }

        public List<string> Messages
        {
            get { return _messages; }
            set { this.SetDirty(ref _messages, value); }
        }

        public int AccountHolderId {
            get { return _accountHolderId; }
            set { this.Set(ref _accountHolderId, value); }
        }
        public PolicyInfo PolicyInfo
        {
            get { return _policyInfo; }
            set { this.SetDirty(ref _policyInfo, value); }
        }
        public List<AssociatedPolicy> AssociatedPolicies
        {
            get { return _associatedPolicies; }
            set { this.SetDirty(ref _associatedPolicies, value); }
        }
    }
}
