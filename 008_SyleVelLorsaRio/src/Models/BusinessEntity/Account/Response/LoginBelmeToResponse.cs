/*
 * LoginBelmeTo result carrying a success flag, messages, a list of PolicyInfo entries and
 * authentication options on the change-tracking base. Successful uses Set; the two lists and the
 * options object use SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Response
{
    public class LoginBelmeToResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        List<string> _messages = new List<string>();
        /// <summary>
        /// Starts as an empty list, exposed through PlicyDetails, so a response with no policies
        /// reads as empty, not null.
        /// </summary>
        List<PolicyInfo> _policyDetails = new List<PolicyInfo>();
        ClientAuthenticationOptions _authenticationOptions;

        public LoginBelmeToResponse() : base()
        {
        }

        public LoginBelmeToResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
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
            set { SetDirty(ref _messages, value, "Messages"); }
        }

        public List<PolicyInfo> PlicyDetails
        {
            get { return _policyDetails; }
            // The name passed to SetDirty is PlicyDetails, matching the property rather than the
            // field name.
            set { SetDirty(ref _policyDetails, value, "PlicyDetails"); }
        }

        public ClientAuthenticationOptions AuthenticationOptions
        {
            get { return _authenticationOptions; }
            set { SetDirty(ref _authenticationOptions, value, "AuthenticationOptions"); }
        }
    }
}
