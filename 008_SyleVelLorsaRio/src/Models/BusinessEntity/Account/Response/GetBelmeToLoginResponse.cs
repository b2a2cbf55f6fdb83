/*
 * Returns a login URL, token and application name with a success flag and messages as a
 * change-tracking response. The strings and the flag are stored through Set with their property
 * names; only Messages uses SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Response
{
    public class GetBelmeToLoginResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        /// <summary>
        /// The token, URL and application name start null and remain so until set.
        /// </summary>
        string _JWToken;
        string _loginUrl;
        /// <summary>
        /// Initialized empty so Messages is not null on a new response.
        /// </summary>
        List<string> _messages = new List<string>();
        string _applicationName;

        public GetBelmeToLoginResponse() : base()
        {
        }

        public GetBelmeToLoginResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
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
            // Adding items to the list bypasses this setter.
            set { SetDirty(ref _messages, value, "Messages"); }
        }

        public string JWToken
        {
            get
            {
                return _JWToken;
            }
            set
            {
                Set(ref _JWToken, value, true, "JWToken");
            }
        }
        public string LoginUrl
        {
            get
            {
                return _loginUrl;
            }
            set
            {
                Set(ref _loginUrl, value, true, "LoginUrl");
            }
        }
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                Set(ref _applicationName, value, true, "ApplicationName");
            }
        }
    }
}
