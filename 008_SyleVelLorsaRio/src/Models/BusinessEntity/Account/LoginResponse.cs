/*
 * Login result pairing a success flag and messages with the account details and authentication
 * options. Each constructor also creates the nested AccountInfo, so LoginInfo is not null on a new
 * instance.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class LoginResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        AccountInfo _loginInfo;
        List<string> _messages = new List<string>();
        ClientAuthenticationOptions _authenticationOptions;

        public LoginResponse() : base()
        {
            _loginInfo = new AccountInfo();
        }

        public LoginResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            // Passes the same trackChanges and isIgnorePropertyChanged values used for this
            // response, so the nested account is built with matching settings.
            _loginInfo = new AccountInfo(trackChanges, isIgnorePropertyChanged);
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

        public AccountInfo LoginInfo
        {
            get { return _loginInfo; }
            // Assigning LoginInfo swaps the whole AccountInfo through SetDirty, replacing the
            // instance the constructor created.
            set { SetDirty(ref _loginInfo, value, "LoginInfo"); }
        }

        public ClientAuthenticationOptions AuthenticationOptions
        {
            get { return _authenticationOptions; }
            set { SetDirty(ref _authenticationOptions, value, "AuthenticationOptions"); }
        }
    }
}
