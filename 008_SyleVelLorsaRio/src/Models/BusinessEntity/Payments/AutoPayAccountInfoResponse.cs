/*
 * Holds the result of an auto-pay account lookup: a success flag, messages and a nested
 * AccountInfo. Scalar values go through Set, while the list and the nested object go through
 * SetDirty. The two-flag constructor passes the same change-tracking settings to both the base
 * class and the nested AccountInfo, so both are built with matching tracking behaviour.
 */
using System.Collections.Generic;

using SyleVel.LorsaRio.Models.BusinessEntity.Account;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class AutoPayAccountInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private AccountInfo _accountInfo;
        public AutoPayAccountInfoResponse()
        {
            // The parameterless path still creates an AccountInfo, so AccountInfo is not null
            // unless a caller later assigns null.
            _accountInfo = new AccountInfo();
        }
        public AutoPayAccountInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            // Uses the same flags given to the base constructor, so the child object tracks
            // changes in the same way as this response.
            _accountInfo = new AccountInfo(trackChanges, isIgnorePropertyChanged);
        }
        public bool Successful { 
            get => _successful;
            set => Set(ref  _successful, value);
        }
        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }

        public AccountInfo AccountInfo
        {
            get => _accountInfo;
            set => SetDirty(ref _accountInfo, value);
        }



    }
}
