/*
 * Holds the change-tracked result of an opt-in policy-id update: only a success flag set through
 * Set and an initially empty message list set through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response
{
    public class OptInPolicyIdUpdateResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private List<string> _messages = new List<string>();

        public OptInPolicyIdUpdateResponse() { }

        public OptInPolicyIdUpdateResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }
    }
}
