/*
 * Holds account-level flags and preferences attached to a policy: business identity, document
 * delivery and paperless status, contact opt-ins, payment and autopay eligibility, draft day,
 * servicing and check acceptance, and marketing, cross-sell, learning-center and requote
 * permissions. Each property reads its backing field and writes through the inherited Set helper;
 * none uses SetDirty, because every value is a scalar or a string. Bools start false, strings and
 * the cancellation date start null, and DesiredDraftDay starts at 0 until assigned.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class SubData : ChangeTrackingRoot
    {
        private string _businessName;
        private string _businessEntity;
        private string _preferredMailDocuments;
        private string _documentDeliveryMethod;
        /// <summary>
        /// Paperless state is kept as two separate flags, eligibility to enroll and whether consent
        /// is still pending; nothing here keeps them consistent with each other.
        /// </summary>
        private bool _isEligibleForEnrollGopaperless;
        private bool _isGoPaperlessConsentPending;
        /// <summary>
        /// Nullable, so having no cancellation date can be told apart from having a real one.
        /// </summary>
        public DateTime? _policyCancellationDate;
        /// <summary>
        /// The call and email opt-ins are strings rather than bools, so whatever text the caller
        /// supplies is stored unchecked.
        /// </summary>
        private string _outBoundCallsOptIn;
        public bool _isEmailAvailable;
        public bool _isEligibleForACHPayments;
        public bool _isEligibleForIDCards;        
        /// <summary>
        /// Backs the IsFullTimer property; the field and property names differ.
        /// </summary>
        public bool _isFullTimerPolicy;
        private bool _marketingOptOut;
        private bool _isCrossSellAllowed;
        private bool _isLearningCenterAllowed; 

        private bool _isRequoteEligible;
        public bool _isEligibleForAutoPayEnroll;
        public bool _isEligibleForAutoPayChange;
        public bool _isEnrolledInAutoPay;
        private int _desiredDraftDay;
        private bool _agencyServicedPolicy;
        private bool _acceptCheck;
        private string _emailOptIn;

        public SubData() { }
        /// <summary>
        /// The tracked constructor only forwards its flags to the base, since SubData has no nested
        /// objects to pass them to.
        /// </summary>
        public SubData(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
        public string BusinessName
        {
            get { return _businessName; }
            set { this.Set(ref _businessName, value); }
        }

        public string BusinessEntity
        {
            get { return _businessEntity; }
            set { this.Set(ref _businessEntity, value); }
        }
        public string PreferredMailDocuments
        {
            get { return _preferredMailDocuments; }
            set { this.Set(ref _preferredMailDocuments, value); }
        }
        public string DocumentDeliveryMethod
        {
            get { return _documentDeliveryMethod; }
            set { this.Set(ref _documentDeliveryMethod, value); }
        }
        public bool IsEligibleForEnrollGopaperless
        {
            get { return _isEligibleForEnrollGopaperless; }
            set { this.Set(ref _isEligibleForEnrollGopaperless, value); }
        }
        public bool IsEmailAvailable
        {
            get { return _isEmailAvailable; }
            set { this.Set(ref _isEmailAvailable, value); }
        }
        public bool IsGoPaperlessConsentPending
        {
            get { return _isGoPaperlessConsentPending; }
            set { this.Set(ref _isGoPaperlessConsentPending, value); }
        }
        public DateTime? PolicyCancellationDate
        {
            get { return _policyCancellationDate; }
            set { this.Set(ref _policyCancellationDate, value); }
        }

        public string OutBoundCallsOptIn
        {
            get { return _outBoundCallsOptIn; }
            set { this.Set(ref _outBoundCallsOptIn, value); }
        }

        public bool IsEligibleForACHPayments
        {
            get { return _isEligibleForACHPayments; }
            set { this.Set(ref _isEligibleForACHPayments, value); }
        }
        public bool IsEligibleForIDCards
        {
            get { return _isEligibleForIDCards; }
            set { this.Set(ref _isEligibleForIDCards, value); }
        }

        /// <summary>
        /// Exposes _isFullTimerPolicy under the shorter name IsFullTimer.
        /// </summary>
        public bool IsFullTimer
        {
            get { return _isFullTimerPolicy; }
            set { this.Set(ref _isFullTimerPolicy, value); }
        }

        /// <summary>
        /// MarketingOptOut is phrased negatively, so true means opted out, while the neighbouring
        /// IsCrossSellAllowed and IsLearningCenterAllowed are positive permissions.
        /// </summary>
        public bool MarketingOptOut
        {
            get { return _marketingOptOut; }
            set { this.Set(ref _marketingOptOut, value); }
        }
        public bool IsCrossSellAllowed
        {
            get { return _isCrossSellAllowed; }
            set { this.Set(ref _isCrossSellAllowed, value); }
        }

        public bool IsLearningCenterAllowed
        {
            get { return _isLearningCenterAllowed; }
            set { this.Set(ref _isLearningCenterAllowed, value); }
        }

        public bool IsRequoteEligible
        {
            get { return _isRequoteEligible; }
            set { this.Set(ref _isRequoteEligible, value); }
        }
        /// <summary>
        /// The autopay flags are independent: setting enrollment neither clears nor implies either
        /// eligibility flag in this class.
        /// </summary>
        public bool IsEligibleForAutoPayEnroll
        {
            get { return _isEligibleForAutoPayEnroll; }
            set { this.Set(ref _isEligibleForAutoPayEnroll, value); }
        }
        public bool IsEligibleForAutoPayChange
        {
            get { return _isEligibleForAutoPayChange; }
            set { this.Set(ref _isEligibleForAutoPayChange, value); }
        }
        public bool IsEnrolledInAutoPay
        {
            get { return _isEnrolledInAutoPay; }
            set { this.Set(ref _isEnrolledInAutoPay, value); }
        }
        /// <summary>
        /// Written through Set like the flags; no bounds are enforced here, so a day number outside
        /// a month's range is stored unchanged.
        /// </summary>
        public int DesiredDraftDay
        {
            get { return _desiredDraftDay; }
            set { this.Set(ref _desiredDraftDay, value); }
        }
        public bool AgencyServicedPolicy
        {
            get { return _agencyServicedPolicy; }
            set { this.Set(ref _agencyServicedPolicy, value); }
        }
        public bool AcceptCheck
        {
            get { return _acceptCheck; }
            set { this.Set(ref _acceptCheck, value); }
        }
        public string EmailOptIn
        {
            get { return _emailOptIn; }
            set { this.Set(ref _emailOptIn, value); }
        }

       
    }
}
