/*
 * Identifies whose payment history to fetch, using a numeric policy id and a product string.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.PaymentHistotyDetails
{
    public class GetPaymentHistoryDetailsRequest
    {
        public int PolicyId { get; set; }
        public string Product { get; set; }
    }
}
