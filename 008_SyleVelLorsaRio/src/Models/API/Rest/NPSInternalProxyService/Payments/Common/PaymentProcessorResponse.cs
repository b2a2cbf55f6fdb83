/*
 * Models a payment result that reports status twice, through Success and IsSuccessful. It carries
 * confirmation and transaction numbers both at the top level and inside Value, where the
 * transaction number is named TransactionNumber instead of TranNumber.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Common
{
    public class ApplyPaymentResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string ConfirmationNumber { get; set; }
        public string TranNumber { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Errors { get; set; }
        public List<string> Messages { get; set; }
        public PaymentProcessorResponse Value { get; set; }
    }


    public class PaymentProcessorResponse
    {
        public string ConfirmationNumber { get; set; }
        public string TransactionNumber { get; set; }
    }
}
