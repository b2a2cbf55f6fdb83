/*
 * Holds one marketing data point as a name and value string pair.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData
{
    [Serializable]
    public class QuoteMarketingDataPoints
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
