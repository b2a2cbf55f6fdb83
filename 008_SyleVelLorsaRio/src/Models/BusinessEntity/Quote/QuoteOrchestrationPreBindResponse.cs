/*
 * Returns the billing data response and the payment gateway URL response together, mirroring the
 * billing and gateway parts of the pre-bind request.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class QuoteOrchestrationPreBindResponse
    {
        public QuoteBillingDataResponse QuoteBillingDataResponse { get; set; }
        public GetPaymentGatewayURLResponse GetPaymentGatewayURLResponse { get; set; }
    }
}
