/*
 * Result of a phone-number update with only the success flag and messages; Messages starts as an
 * empty list, so callers can add to it at once, and replacing the list goes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class UpdatePolicyPhoneNumbersResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        public UpdatePolicyPhoneNumbersResponse() { }
        public UpdatePolicyPhoneNumbersResponse(bool trackChanges, bool isIgnorePropertyChanged)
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

    }
}
