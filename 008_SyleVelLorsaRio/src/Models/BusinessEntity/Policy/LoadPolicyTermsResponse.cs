/*
 * Result listing the terms of a policy along with the success flag and messages; both constructors
 * leave the term list empty rather than null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class LoadPolicyTermsResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        private List<PolicyTermInfo> _policyTerms = new List<PolicyTermInfo>();
        public LoadPolicyTermsResponse() { }
        public LoadPolicyTermsResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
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

        public List<PolicyTermInfo> PolicyTerms
        {
            get
            {
                return _policyTerms;
            }
            // Only replacing the whole list runs SetDirty; calling Add or Remove on the list
            // returned by the getter never reaches this setter.
            set
            {
                this.SetDirty(ref _policyTerms, value);
            }
        }

    }
}
