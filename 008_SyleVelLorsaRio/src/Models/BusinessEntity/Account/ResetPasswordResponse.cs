/*
 * Password reset result holding a success flag, messages and authentication options on the
 * change-tracking base. Successful is stored with Set; the list and the options object go through
 * SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class ResetPasswordResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        /// <summary>
        /// Messages starts empty, so it is not null on a new instance; AuthenticationOptions stays
        /// null until assigned.
        /// </summary>
        List<string> _messages = new List<string>();
        ClientAuthenticationOptions _authenticationOptions;

        public ResetPasswordResponse()
            : base()
        { }

        public ResetPasswordResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        { }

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
            // Adding to the list bypasses this setter.
            set { SetDirty(ref _messages, value, "Messages"); }
        }

        public ClientAuthenticationOptions AuthenticationOptions
        {
            get { return _authenticationOptions; }
            set { SetDirty(ref _authenticationOptions, value, "AuthenticationOptions"); }
        }
    }
}
