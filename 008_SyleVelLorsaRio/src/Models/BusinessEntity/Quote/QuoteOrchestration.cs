/*
 * Gathers the pieces of a quote into one object. It holds the driver and vehicle collections, the
 * chosen discount names, the line of business, the billing data and the underwriting question
 * display entries.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    public class QuoteOrchestration
    {
        public IList<QuoteDriver> Drivers { get; set; }
        public IList<QuoteVehicle> Vehicles { get; set; }
        public IList<string> SelectedDiscounts { get; set; }
        public QuoteLineOfBusiness LineOfBusiness { get; set; }
        public QuoteBillingDataRequest QuoteBillinginfo { get; set; }
        public IList<UWQuestionDisplay> UWQuestions { get; set; }
    }
}
