using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    /// <summary>
    /// Every setter goes through Set or SetDirty, so edits are recorded by ChangeTrackingRoot.
    /// </summary>
    public class BillingDetails : ChangeTrackingRoot
    {
        private DateTime? _amountDueDate;
        private DateTime? _lastPaymentReceivedDate;
        /// <summary>
        /// Amounts are nullable decimals, so null means unknown, which is not the same as a zero
        /// balance.
        /// </summary>
        private decimal? _currentAmountDue;
        private decimal? _remainingBalanceAmount;
        private decimal? _lastPaymentAmount;
        private decimal? _totalPremiumAmount;
        private int? _collectionId;
        /// <summary>
        /// Nothing here ties this flag to CollectionId or LatestCollectionAction, so each must be
        /// set on its own.
        /// </summary>
        private bool? _wasSentToCollectionAgency;
        private string _latestCollectionAction;
        private string _status;
        private string _endorsementTransactionCode;
        private string _policyNumber;
        /// <summary>
        /// PolicyTerm is stored as free text, not as a duration or a date range.
        /// </summary>
        private string _policyTerm;
        private string _insuredEmail;
        private string _insuredFullName;
        private InsuredAddress _insuredAddress;
        private string _documentDeliveryMethod;
        private string _paymentPlan;
        private string _paymentMethod;
        private string _customerCareNumber;
        private string _insuredPhoneNumber;
        private decimal? _minimumAmountDue;
        private DateTime? _minimumDueDate;
        private string _paymentPlanDescription;

        /// <summary>
        /// This is used to create a new instance of the Billing Details model
        /// </summary>
        public BillingDetails()
        {
            // InsuredAddress is the only child created here, so it is never null right after
            // construction.
            _insuredAddress = new InsuredAddress();
        }
        public BillingDetails(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            // The child address gets the same tracking flags as the billing record.
            _insuredAddress = new InsuredAddress(trackChanges, isIgnorePropertyChanged);
        }
        /// <summary>
        /// This is the date indicating when the current payment is due
        /// </summary>
        public DateTime? AmountDueDate
        {
            get => _amountDueDate;
            set => Set(ref _amountDueDate, value);
        }
        /// <summary>
        /// This is the date that the last payment was recieved from the insured for this policy 
        /// </summary>
        public DateTime? LastPaymentReceivedDate
        {
            get => _lastPaymentReceivedDate;
            set => Set(ref _lastPaymentReceivedDate, value);
        }
        /// <summary>
        /// This is the amount the customer needs to pay for the current policy term
        /// </summary>
        public decimal? CurrentAmountDue
        {
            get => _currentAmountDue;
            set => Set(ref _currentAmountDue, value);
        }
        /// <summary>
        /// This is the remaining balance amount that has yet to be paid for the premium amount
        /// </summary>
        public decimal? RemainingBalanceAmount
        {
            get => _remainingBalanceAmount;
            set => Set(ref _remainingBalanceAmount, value);
        }
        /// <summary>
        /// This is the amount the insured paid for their last transaction for the policy
        /// </summary>
        public decimal? LastPaymentAmount
        {
            get => _lastPaymentAmount;
            set => Set(ref _lastPaymentAmount, value);
        }
        /// <summary>
        /// This is the total amount that is owed for the premium amount for the policy
        /// </summary>
        public decimal? TotalPremiumAmount
        {
            get => _totalPremiumAmount;
            set => Set(ref _totalPremiumAmount, value);
        }
        /// <summary>
        /// This is the identifier for the collections agency
        /// </summary>
        public int? CollectionId
        {
            get => _collectionId;
            set => Set(ref _collectionId, value);
        }
        
        /// <summary>
        /// The flag is nullable, so null means not known rather than not sent.
        /// </summary>
        public bool? WasSentToCollectionAgency
        {
            get => _wasSentToCollectionAgency;
            set => Set(ref _wasSentToCollectionAgency, value);
        }
        /// <summary>
        /// This is the latest action date and time information
        /// </summary>
        public string LatestCollectionAction
        {
            get => _latestCollectionAction;
            set => Set(ref _latestCollectionAction, value);
        }
        /// <summary>
        /// This is the current status of the policy
        /// </summary>
        public string Status
        {
            get => _status;
            set => Set(ref _status, value);
        }
        /// <summary>
        /// This is the identifier under the transactions that outlines the type of endorsement transaction and the billing account
        /// </summary>
        public string EndorsementTransactionCode
        {
            get => _endorsementTransactionCode;
            set => Set(ref _endorsementTransactionCode, value);
        }
        /// <summary>
        /// This is the number identified for the policy
        /// </summary>
        public string PolicyNumber
        {
            get => _policyNumber;
            set => Set(ref _policyNumber, value);
        }
        /// <summary>
        /// This is how long the policy runs for
        /// </summary>
        public string PolicyTerm
        {
            get => _policyTerm;
            set => Set(ref _policyTerm, value);
        }
        /// <summary>
        /// This is the email associated with the billing account for the policy
        /// </summary>
        public string InsuredEmail
        {
            get => _insuredEmail;
            set => Set(ref _insuredEmail, value);
        }
        /// <summary>
        /// This is the name associated with the billing account for the policy
        /// </summary>
        public string InsuredFullName
        {
            get => _insuredFullName;
            set => Set(ref _insuredFullName, value);
        }
        /// <summary>
        /// This is the insured address for the policy
        /// </summary>
        public InsuredAddress InsuredAddress
        {
            get => _insuredAddress;
            // InsuredAddress is a nested object, so replacing it goes through SetDirty while
            // scalar fields use Set.
            set => SetDirty(ref _insuredAddress, value);
        }
        /// <summary>
        /// This is the delivery method for billing related communication items
        /// </summary>
        public string DocumentDeliveryMethod
        {
            get => _documentDeliveryMethod;
            set => Set(ref _documentDeliveryMethod, value);
        }
        public string PaymentPlan
        {
            get => _paymentPlan;
            set => Set(ref _paymentPlan, value);
        }
        public string PaymentMethod
        {
            get => _paymentMethod;
            set => Set(ref _paymentMethod, value);
        }
        public string CustomerCareNumber
        {
            get => _customerCareNumber;
            set => Set(ref _customerCareNumber, value);
        }
        public string InsuredPhoneNumber
        {
            get => _insuredPhoneNumber;
            set => Set(ref _insuredPhoneNumber, value);
        }
        /// <summary>
        /// The minimum due and its date are separate from CurrentAmountDue and AmountDueDate, and
        /// nothing here keeps them consistent.
        /// </summary>
        public decimal? MinimumAmountDue
        {
            get => _minimumAmountDue;
            set => Set(ref _minimumAmountDue, value);
        }
        public DateTime? MinimumDueDate
        {
            get => _minimumDueDate;
            set => Set(ref _minimumDueDate, value);
        }
        public string PaymentPlanDescription
        {
            get => _paymentPlanDescription;
            set => Set(ref _paymentPlanDescription, value);
        }

    }

}
