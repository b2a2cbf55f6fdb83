/*
 * Records how a payment-session transaction was authorized: payment type, auth code, state,
 * amount, currency and account details. Total is float, while Transaction.Total is decimal, so
 * copying between them needs an explicit cast; the three times are kept as strings.
 */
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Authorization
    /// </summary>
    public class Authorization
    {
        public string PaymentType { get; set; }
        public string AuthCode { get; set; }
        public bool Prepaid { get; set; }
        public string PaymentState { get; set; }
        public float Total { get; set; }
        public string Currency { get; set; }
        public string ReferenceId { get; set; }
        public string Description { get; set; }
        public string AccountType { get; set; }
        public string AccountLastFour { get; set; }
        public string RecurrenceToken { get; set; }
        public string AuthorizeTime { get; set; }
        public string CaptureTime { get; set; }
        public string VoidRefundTime { get; set; }
    }
}
