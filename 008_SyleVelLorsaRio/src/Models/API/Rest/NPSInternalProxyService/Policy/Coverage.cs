/*
 * One coverage in a product: type and level, premium and cost, commission percent and pro-rata
 * factor, all amounts nullable.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Coverage
    {
        public decimal? CommissionPercent { get; set; }
        public decimal? Cost { get; set; }
        public string Level { get; set; }
        public decimal? PremiumAmount { get; set; }
        public decimal? ProRataFactor { get; set; }
        public string Type { get; set; }
    }
}
