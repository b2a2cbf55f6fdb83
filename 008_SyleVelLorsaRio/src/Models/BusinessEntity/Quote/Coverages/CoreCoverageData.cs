/*
 * Core data for one coverage on one vehicle. QuoteCoverageData reads TermLimit as text that may be
 * a fraction, a whole number, "-1" or "No".
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class CoreCoverageData
    {
        public string Name { get; set; }

        public int TermPremium { get; set; }

        public string TermLimit { get; set; }

        public string Description { get; set; }

        public string UserFriendlyDescription { get; set; }

        public int VehicleNumber { get; set; }

        public string Type { get; set; }

        public string Level { get; set; }
    }
}
