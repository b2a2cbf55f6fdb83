/*
 * Holds a policy's billing figures (amounts, due dates, payment method and plan, customer care
 * number) as bindable properties whose setters all go through BindableObject.SetProperty. The
 * static FromBusinessEntity copies the billing-details business entity into a new instance,
 * renaming several fields on the way. HasAmountDue is computed from AmountDue, so the AmountDue
 * setter also raises a change notification for it, which keeps anything bound to HasAmountDue in
 * step.
 */
using System;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails
{
    /// <summary>
    /// Implementing IFromBusinessEntity with this class as the target type exposes the static
    /// factory FromBusinessEntity for the billing-details entity.
    /// </summary>
    public class BillingDetailsModel : BindableObject, IFromBusinessEntity<SyleVel.LorsaRio.Models.BusinessEntity.Policy.BillingDetails, BillingDetailsModel>
    {
        private int _policyId;
        public int PolicyId
        {
            get => _policyId;
            set => SetProperty(ref _policyId, value);
        }

        private PolicyTerm _term;
        public PolicyTerm Term
        {
            get => _term;
            set => SetProperty(ref _term, value);
        }

        private decimal? _amountDue;
        public decimal? AmountDue
        {
            get => _amountDue;
            set
            {
                // Only AmountDue has a dependent computed property, so only this setter raises a
                // second notification.
                SetProperty(ref _amountDue, value);
                // This is raised on every set, whether or not SetProperty saw a change, because
                // HasAmountDue has no field of its own to compare.
                RaisePropertyChanged(nameof(HasAmountDue));
            }
        }

        /// <summary>
        /// Zero and negative amounts count as nothing due: null gives false, 0 gives false, -5
        /// gives false, 12.50 gives true.
        /// </summary>
        public bool HasAmountDue => AmountDue is not null && AmountDue > 0;

        private DateTime? _amountDueData;
        public DateTime? AmountDueDate
        {
            get => _amountDueData;
            set => SetProperty(ref _amountDueData, value);
        }

        private decimal? _minimumAmountDue;
        public decimal? MinimumAmountDue
        {
            get => _minimumAmountDue;
            set => SetProperty(ref _minimumAmountDue, value);
        }

        private DateTime? _minimumAmountDueDate;
        public DateTime? MinimumAmountDueDate
        {
            get => _minimumAmountDueDate;
            set => SetProperty(ref _minimumAmountDueDate, value);
        }

        private decimal? _lastPaymentAmount;
        public decimal? LastPaymentAmount
        {
            get => _lastPaymentAmount;
            set => SetProperty(ref _lastPaymentAmount, value);
        }

        private decimal? _remainingBalance;
        public decimal? RemainingBalance
        {
            get => _remainingBalance;
            set => SetProperty(ref _remainingBalance, value);
        }

        private decimal? _totalPremiumAmount;
        public decimal? TotalPremiumAmount
        {
            get => _totalPremiumAmount;
            set => SetProperty(ref _totalPremiumAmount, value);
        }

        private string? _paymentMethod;
        public string? PaymentMethod
        {
            get => _paymentMethod;
            set => SetProperty(ref _paymentMethod, value);
        }

        private string? _paymentPlan;
        public string? PaymentPlan
        {
            get => _paymentPlan;
            set => SetProperty(ref _paymentPlan, value);
        }

        private string? _paymentPlanDescription;
        public string? PaymentPlanDescription
        {
            get => _paymentPlanDescription;
            set => SetProperty(ref _paymentPlanDescription, value);
        }

        private string? _customerCareNumber;
        public string? CustomerCareNumber
        {
            get => _customerCareNumber;
            set => SetProperty(ref _customerCareNumber, value);
        }

        /// <summary>
        /// The entity must be non-null, because every assignment below reads one of its members.
        /// </summary>
        public static BillingDetailsModel FromBusinessEntity(SyleVel.LorsaRio.Models.BusinessEntity.Policy.BillingDetails entity)
        {
            // Several names differ between the two sides: CurrentAmountDue becomes AmountDue,
            // MinimumDueDate becomes MinimumAmountDueDate and RemainingBalanceAmount becomes
            // RemainingBalance. PolicyId and Term are not assigned by this mapping.
            return new BillingDetailsModel()
            {
                AmountDue = entity.CurrentAmountDue,
                AmountDueDate = entity.AmountDueDate,
                MinimumAmountDue = entity.MinimumAmountDue,
                MinimumAmountDueDate = entity.MinimumDueDate,
                LastPaymentAmount = entity.LastPaymentAmount,
                RemainingBalance = entity.RemainingBalanceAmount,
                TotalPremiumAmount = entity.TotalPremiumAmount,
                PaymentMethod = entity.PaymentMethod,
                PaymentPlan = entity.PaymentPlan,
                CustomerCareNumber = entity.CustomerCareNumber,
                PaymentPlanDescription = entity.PaymentPlanDescription
            };
        }
    }
}
