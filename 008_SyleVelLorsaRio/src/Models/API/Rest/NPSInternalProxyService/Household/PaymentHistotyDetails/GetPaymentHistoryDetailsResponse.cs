/*
 * Wraps the list of household payment history rows; the list stays null if it is never set.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.PaymentHistotyDetails
{
    public class GetPaymentHistoryDetailsResponse
    {
        public List<PaymentHistory> Paymenthistory { get; set; }
    }
}
