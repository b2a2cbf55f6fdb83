/*
 * Reports the outcome of a quick-pay login: success, policy and phone number, redirect and
 * login-required flags, messages and authentication options. Scalar properties go through Set with
 * a true flag and their name, while Messages and AuthenticationOptions go through SetDirty. It
 * implements IBaseResponse alongside the change-tracking base.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class DocLoginQuickPayResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        string _policyNumber;
        /// <summary>
        /// Starts empty so Messages is not null on a new response; AuthenticationOptions has no
        /// such default and stays null until set.
        /// </summary>
        List<string> _messages = new List<string>();
        /// <summary>
        /// IsRedirect and IsRequireLogin are independent flags; nothing here stops both from being
        /// true.
        /// </summary>
        bool _isRedirect;
        bool _isRequireLogin;
        string _phoneNumber;
        ClientAuthenticationOptions _authenticationOptions;

        public DocLoginQuickPayResponse() : base()
        {
        }

        public DocLoginQuickPayResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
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

        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                Set(ref _phoneNumber, value, true, "PhoneNumber");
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

        public bool IsRedirect
        {
            get
            {
                return _isRedirect;
            }
            set
            {
                Set(ref _isRedirect, value, true, "IsRedirect");
            }
        }

        public bool IsRequireLogin
        {
            get
            {
                return _isRequireLogin;
            }
            set
            {
                Set(ref _isRequireLogin, value, true, "IsRequireLogin");
            }
        }
        public List<string> Messages
        {
            get { return _messages; }
            // Items added to the returned list bypass the setter, so only whole-list replacement
            // goes through SetDirty.
            set { SetDirty(ref _messages, value, "Messages"); }
        }

        public ClientAuthenticationOptions AuthenticationOptions
        {
            get { return _authenticationOptions; }
            set { SetDirty(ref _authenticationOptions, value, "AuthenticationOptions"); }
        }
    }
}
