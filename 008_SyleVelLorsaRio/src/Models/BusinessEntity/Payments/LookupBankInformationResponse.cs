/*
 * Reports a bank lookup result as a change-tracking response. Both constructors forward to
 * ChangeTrackingRoot, and the second passes its trackChanges and isIgnorePropertyChanged flags
 * through unchanged. The Successful and BankName setters call Set with a true third argument,
 * while the Messages setter calls SetDirty, so scalar and list properties go through different
 * base methods.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class LookupBankInformationResponse : ChangeTrackingRoot, IBaseResponse
    {
        public LookupBankInformationResponse() : base()
        {
        }

        public LookupBankInformationResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #region Public / Protected Methods

        #endregion Public / Protected Methods

        #region Public / Protected Properties

        private bool _successful;
        public bool Successful
        {
            get { return _successful; }
            set { Set(ref _successful, value, true); }
        }

        /// <summary>
        /// Starts as an empty list, so readers need no null check unless a caller assigns null.
        /// </summary>
        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                SetDirty(ref _messages, value);
            }
        }

        private string _bankName;
        public string BankName
        {
            get
            {
                return _bankName;
            }
            set
            {
                Set(ref _bankName, value, true);
            }
        }

        #endregion Public / Protected Properties
    }
}
