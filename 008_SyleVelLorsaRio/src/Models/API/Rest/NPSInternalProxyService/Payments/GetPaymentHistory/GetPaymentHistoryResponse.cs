/*
 * Returns a success flag, messages and a single PaymentHistory record in AcctRec rather than a
 * list.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.GetPaymentHistory
{
    public class GetPaymentHistoryResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public PaymentHistory AcctRec { get; set; }
    }
}
