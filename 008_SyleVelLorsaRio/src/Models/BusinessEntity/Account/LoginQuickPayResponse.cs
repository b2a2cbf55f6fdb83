/*
 * Quick-pay login result holding the policy number, a success flag, messages and authentication
 * options, built on the change-tracking base and IBaseResponse. PolicyNumber and Successful are
 * stored with Set, while the list and the options object go through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class LoginQuickPayResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        string _policyNumber;
        /// <summary>
        /// Messages starts as an empty list; AuthenticationOptions starts null.
        /// </summary>
        List<string> _messages = new List<string>();
        ClientAuthenticationOptions _authenticationOptions;

        public LoginQuickPayResponse() : base()
        {
        }

        public LoginQuickPayResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public string PolicyNumber
        {
            get
            {
                return _policyNumber;
            }
            set
            {
                Set(ref _policyNumber, value, true, "PolicyNumber");
            }
        }

        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value, true, "Successful");
            }
        }
        public List<string> Messages
        {
            get { return _messages; }
            // Items added to the returned list do not pass through SetDirty; only assigning a new
            // list does.
            set { SetDirty(ref _messages, value, "Messages"); }
        }

        public ClientAuthenticationOptions AuthenticationOptions
        {
            get { return _authenticationOptions; }
            set { SetDirty(ref _authenticationOptions, value, "AuthenticationOptions"); }
        }
    }
}
