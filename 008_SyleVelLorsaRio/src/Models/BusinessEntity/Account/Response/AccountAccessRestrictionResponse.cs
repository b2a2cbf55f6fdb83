/*
 * Reports whether an account is locked, alongside a success flag and messages, on the
 * change-tracking base. Both flags go through Set with their names and default to false, so a
 * fresh response reads as unsuccessful and unlocked.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Response
{
    public class AccountAccessRestrictionResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        bool _isAccountLocked;
        /// <summary>
        /// Starts empty so Messages is not null on a new response.
        /// </summary>
        List<string> _messages = new List<string>();
        public AccountAccessRestrictionResponse() : base()
        {
        }

        public AccountAccessRestrictionResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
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

        public bool IsAccountLocked
        {
            get
            {
                return _isAccountLocked;
            }
            set
            {
                Set(ref _isAccountLocked, value, true, "IsAccountLocked");
            }
        }
        public List<string> Messages
        {
            get { return _messages; }
            // Only replacing the whole list reaches SetDirty.
            set { SetDirty(ref _messages, value, "Messages"); }
        }
    }
}
