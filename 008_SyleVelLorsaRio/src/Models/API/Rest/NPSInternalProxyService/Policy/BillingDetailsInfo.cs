/*
 * Flattens a policy's billing snapshot into one object. It holds due dates and amounts, the last
 * payment, total premium and collections status. It also holds the insured's contact and mailing
 * fields, delivery and payment choices, and nested payment plan details. Amounts and dates are
 * nullable, so a missing value reads null rather than zero or DateTime.MinValue.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class BillingDetailsInfo
    {
        public DateTime? AmountDueDate { get; set; }
        public DateTime? LastPaymentReceivedDate { get; set; }
        public decimal? CurrentAmountDue { get; set; }
        public decimal? RemainingBalanceAmount { get; set; }
        public decimal? LastPaymentAmount { get; set; }
        public decimal? TotalPremiumAmount { get; set; }
        public int? CollectionId { get; set; }
        public bool? SentToCollectionAgency { get; set; }
        public string LatestCollectionAction { get; set; }
        public string Status { get; set; }
        public string EndorsementTransactionCode { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicyTerm { get; set; }
        public string InsuredEmail { get; set; }
        public string InsuredFullName { get; set; }
        public string InsuredAddressLine1 { get; set; }
        public string InsuredAddressLine2 { get; set; }
        public string InsuredCity { get; set; }
        public string InsuredState { get; set; }
        public string InsuredZipCode { get; set; }
        public string DocumentDeliveryMethod { get; set; }
        public string PaymentPlan { get; set; }
        public string PaymentMethod { get; set; }
        public string CustomerCareNumber { get; set; }
        public string InsuredPhoneNumber { get; set; }
        /// <summary>
        /// The minimum due pair is stored apart from CurrentAmountDue and AmountDueDate; nothing
        /// here derives one pair from the other.
        /// </summary>
        public decimal? MinimumAmountDue { get; set; }
        public DateTime? MinimumDueDate { get; set; }
        /// <summary>
        /// This is referenced by full name from a namespace outside this class's namespace.
        /// </summary>
        public SyleVel.API.Rest.NPSInternalProxyService.Policy.PaymentPlanDetails PaymentPlanDetails { get; set; }
    }
}
