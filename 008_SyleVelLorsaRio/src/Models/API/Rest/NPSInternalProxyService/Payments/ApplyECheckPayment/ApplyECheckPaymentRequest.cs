/*
 * Builds an e-check payment request from a policy id, a duplicate-payment-check flag and the
 * e-check payment details. Its processor context wraps another ECheckPaymentInfo, declared
 * non-nullable here, unlike the card version.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.ApplyECheckPayment
{
    public class ApplyECheckPaymentRequest
    {
        public int PolicyId { get; set; }
        public bool DuplicatePaymentCheck { get; set; }
        public ECheckPaymentInfo Payment { get; set; }
        public ECheckPaymentProcessorContext PaymentProcessor { get; set; }
    }

    public class ECheckPaymentProcessorContext
    {
        public ECheckPaymentInfo PaymentProcessorContext { get; set; }
    }
}
