namespace SyleVel.LorsaRio.Models.BusinessEntity.Routing.Response
{
    /// <summary>
    /// One quote found by a routing search (by customer name or by quote number).
    /// </summary>
    public class QuoteSearchResult
    {
        public int QuoteNumber { get; set; }
        public string PolicyNumber { get; set; }
        public string Product { get; set; }
        public DateTime EffectiveDate { get; set; }
    }
}
