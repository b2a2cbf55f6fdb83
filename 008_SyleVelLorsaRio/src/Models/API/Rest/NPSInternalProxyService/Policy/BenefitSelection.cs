using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    /// <summary>
    /// One chosen benefit level with its coinsurance, deductible, maximum out-of-pocket and
    /// effective date. Each is nullable, so an omitted value stays null.
    /// </summary>
    public class BenefitSelection
    {
        public string BenefitLevel { get; set; }
        public decimal? CoinsurancePercent { get; set; }
        public decimal? DeductibleAmount { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public decimal? MaximumOutOfPocketAmount { get; set; }
    }
}
