/*
 * Returns the outcome of a registration as an IBaseResponse: a success flag, a list of messages,
 * the account and policy data, and the client's authentication options. Both constructors create
 * the RegistrationInfo, and the two-argument one passes its tracking flags on to it.
 * AuthenticationOptions starts null until assigned. Successful is stored through Set, while the
 * reference-typed members go through SetDirty.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Registration
{
    public class RegistrationResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables
        private bool _successful;
        private RegistrationInfo _registrationInfo;
        private ClientAuthenticationOptions _authenticationOptions;

        /// <summary>
        /// Created at declaration, so under either constructor callers can add messages without a
        /// null check.
        /// </summary>
        private List<string> _messages = new List<string>();
        #endregion Variables

        #region Constructors

        public RegistrationResponse() : base()
        {
            this._registrationInfo = new RegistrationInfo();
        }
        public RegistrationResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            this._registrationInfo = new RegistrationInfo(trackChanges, isIgnorePropertyChanged);
        }

        #endregion Constructors

        #region Properties

        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        public RegistrationInfo RegistrationInfo { get => _registrationInfo; set => SetDirty(ref _registrationInfo, value); }
        public ClientAuthenticationOptions AuthenticationOptions { get => _authenticationOptions; set => SetDirty(ref _authenticationOptions, value); }

        #endregion Properties
    }
}
