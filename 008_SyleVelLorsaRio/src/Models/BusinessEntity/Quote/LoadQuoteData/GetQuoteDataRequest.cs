/*
 * Identifies a quote to load by number, with a package id, a bridge flag and an RSQUrl value.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData
{
    public class GetQuoteDataRequest
    {
        public string QuoteNumber { get; set; }

        public bool IsBridgeQuote { get; set; }

        public string PackageId { get; set; }

        public string RSQUrl { get; set; }


    }
}
