/*
 * Builds a card payment request from a policy id, a duplicate-payment-check flag and the card
 * payment details. It also holds a processor context that wraps a second, nullable
 * CreditCardPaymentInfo.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.ApplyCreditCardPayment
{
    public class ApplyCreditCardPaymentRequest
    {
        public int PolicyId { get; set; }
        public bool DuplicatePaymentCheck { get; set; }
        public CreditCardPaymentInfo Payment { get; set; }
        public CreditPaymentProcessorContext PaymentProcessor { get; set; }
    }

    public class CreditPaymentProcessorContext
    {
        public CreditCardPaymentInfo? PaymentProcessorContext { get; set; }
    }
}
