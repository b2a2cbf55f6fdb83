/*
 * Defines two payment payloads, one for card payments and one for e-check payments. They share
 * most caller, saved-payment, reinstatement, login and mortgage members but differ in their
 * account details. Both are plain property bags with no validation, declared in the BusinessEntity
 * payments namespace, so users import that namespace. The shared members are repeated in each
 * class rather than inherited, so a shared member added to one class has to be added to the other
 * by hand.
 */
using System;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// String members have no initializer, so they are null on a new instance, while value members
    /// start at 0, false, Guid.Empty or DateTime.MinValue.
    /// </summary>
    public class CreditCardPaymentInfo
    {
        public int PolicyId { get; set; }

        public decimal Amount { get; set; }

        public PaymentMethodType PmtType { get; set; }

        public string CreditCardNumber { get; set; }

        /// <summary>
        /// This DateTime and the ExpirationMonth and ExpirationYear strings below are separate
        /// members with nothing converting between them, so whoever fills the object sets each form
        /// it needs.
        /// </summary>
        public DateTime CreditCardExpDate { get; set; }

        public string CreditCardZip { get; set; }

        public string CreditCardCVV { get; set; }

        public string CreditCardType { get; set; }

        public bool IsDebitCard { get; set; }

        public string UserName { get; set; }

        public int UserId { get; set; }

        public int AgentId { get; set; }

        public bool QuickPay { get; set; }

        public SavedSourceSystem PaymentSource { get; set; }

        /// <summary>
        /// PaymentSource and PmtSource are two independent members of the same enum type, and
        /// setting one leaves the other at its default.
        /// </summary>
        public SavedSourceSystem PmtSource { get; set; }

        public string CreditCardHolderName { get; set; }

        public bool CustomerPaySave { get; set; }

        public bool CustomerPayDefault { get; set; }

        /// <summary>
        /// The Is-prefixed save and default flags are separate members from CustomerPaySave and
        /// CustomerPayDefault, and nothing here keeps them in step.
        /// </summary>
        public bool IsCustomerPaySave { get; set; }

        public bool IsCustomerPayDefault { get; set; }

        public Guid CustomerPayID { get; set; }

        public bool IsEcomm { get; set; }

        public bool IsMobile { get; set; }

        public string ExpirationMonth { get; set; }

        public string ExpirationYear { get; set; }

        public bool IsReinstate { get; set; }

        public decimal PremiumDueBeforePayment { get; set; }

        public bool ReinstateWithLapse { get; set; }

        public bool StatementOfNoLoss { get; set; }

        public DateTime ReinstateDateEffective { get; set; }

        public bool StatementOfNoLossOverride { get; set; }

        public bool ReinstateRulesOverride { get; set; }

        public bool ReinstatePaymentAmountOverride { get; set; }

        public LoginInformation LoginInformation { get; set; }

        public bool MortgagePayment { get; set; }

        public long StructureId { get; set; }

    }

    /// <summary>
    /// Has no expiry, card number or CVV members; instead it holds account, routing, check and
    /// transaction numbers as strings, plus a policy number beside the id.
    /// </summary>
    public class ECheckPaymentInfo
    {
        public int PolicyId { get; set; }

        public string PolicyNumber { get; set; }

        public decimal Amount { get; set; }

        public string ECheckAccountNum { get; set; }

        public string ECheckNum { get; set; }

        public string ECheckBankName { get; set; }

        public string AccountType { get; set; }

        public string ECheckAccountHolderName { get; set; }

        public string ECheckRoutingNum { get; set; }

        public string TranNumber { get; set; }

        public string UserName { get; set; }

        public int UserId { get; set; }

        public int AgentId { get; set; }

        public bool QuickPay { get; set; }

        public SavedSourceSystem PaymentSource { get; set; }

        public SavedSourceSystem PmtSource { get; set; }

        public bool CustomerPaySave { get; set; }

        public bool CustomerPayDefault { get; set; }

        public bool IsCustomerPaySave { get; set; }

        public bool IsCustomerPayDefault { get; set; }

        public Guid CustomerPayID { get; set; }

        public PaymentMethodType PmtType { get; set; }

        public bool IsEcomm { get; set; }

        public bool IsMobile { get; set; }

        public bool IsReinstate { get; set; }

        public decimal PremiumDueBeforePayment { get; set; }

        public bool ReinstateWithLapse { get; set; }

        public bool StatementOfNoLoss { get; set; }

        public DateTime ReinstateDateEffective { get; set; }

        public bool StatementOfNoLossOverride { get; set; }

        public bool ReinstateRulesOverride { get; set; }

        public bool ReinstatePaymentAmountOverride { get; set; }

        public LoginInformation LoginInformation { get; set; }

        public bool MortgagePayment { get; set; }

        public long StructureId { get; set; }
    }
}
