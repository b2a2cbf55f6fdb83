/*
 * Groups an AccountInfo and a PolicyInfo into one change-tracked registration object. Each
 * constructor builds both children, so neither property starts null. The two-argument constructor
 * passes its trackChanges and isIgnorePropertyChanged flags down to both children, so the parent
 * and its children share the same tracking settings.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Registration
{
    public class RegistrationInfo : ChangeTrackingRoot
    {
        #region Variables

        private AccountInfo _accountInfo;
        private PolicyInfo _policyInfo;
        #endregion Variables

        #region Constructors

        public RegistrationInfo() : base()
        {
            this._accountInfo = new AccountInfo();
            this._policyInfo = new PolicyInfo();
        }
        /// <summary>
        /// Both children receive this constructor's flags, whereas the parameterless overload
        /// builds them with their parameterless constructors.
        /// </summary>
        public RegistrationInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            this._accountInfo = new AccountInfo(trackChanges, isIgnorePropertyChanged);
            this._policyInfo = new PolicyInfo(trackChanges, isIgnorePropertyChanged);
        }

        #endregion Constructors

        #region Properties

        public AccountInfo AccountInfo { get => _accountInfo; set => SetDirty(ref _accountInfo, value); }
        public PolicyInfo PolicyInfo { get => _policyInfo; set => SetDirty(ref _policyInfo, value); }

        #endregion Properties
    }
}
