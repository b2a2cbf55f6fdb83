/*
 * Bundles three requests sent ahead of bind into one serializable object. They are additional
 * quote info, a payment gateway URL lookup and billing data.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class QuoteOrchestrationPreBindRequest
    {
        public SaveQuoteAdditionalInfoRequest SaveQuoteAdditionalInfoRequest { get; set; }
        public GetPaymentGatewayURLRequest GetPaymentGatewayURLRequest { get; set; }
        public QuoteBillingDataRequest QuoteBillinginfo { get; set; }
    }
}
