/*
 * Returns payment details and history as a change-tracking response. Each constructor creates an
 * empty history list, so PaymentHistoryInfo starts non-null whichever constructor is used. The
 * second constructor also passes its tracking flags to the base. Successful goes through Set with
 * a true third argument, while Messages and PaymentHistoryInfo are replaced through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class PaymentDetailsResponse : ChangeTrackingRoot, IBaseResponse
    {
        public PaymentDetailsResponse() : base()
        {
            _paymentHistoryInfo = new List<PaymentHistoryInfo>();
        }

        public PaymentDetailsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            _paymentHistoryInfo = new List<PaymentHistoryInfo>();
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

        /// <summary>
        /// Has no initializer; both constructors assign the empty list, and any new constructor
        /// must do the same or the property starts null.
        /// </summary>
        private List<PaymentHistoryInfo> _paymentHistoryInfo;
        public List<PaymentHistoryInfo> PaymentHistoryInfo
        {
            get
            {
                return _paymentHistoryInfo;
            }
            set
            {
                SetDirty(ref _paymentHistoryInfo, value);
            }
        }

        #endregion Public / Protected Properties
    }
}
