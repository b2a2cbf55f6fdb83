/*
 * Pairs a saved quote's number with its sub-product.
 */
namespace SyleVel.Standard.Models.Api.Quote
{
    public class SavedQuoteApiResponse
    {
        public int QuoteNumber { get; set; }

        public string SubProduct { get; set; }
    }
}
