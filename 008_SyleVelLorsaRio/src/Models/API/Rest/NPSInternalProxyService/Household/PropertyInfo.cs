
/*
 * Describes one insured structure on a policy: its address, list of coverages, identity, form and
 * type, cost and premium, several deductibles, and umbrella-only and liability-only flags. Money
 * values are nullable decimals, so a missing deductible reads as null, not zero.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class PropertyInfo
    {
        public PolicyAddresseInfo Address { get; set; }
        public List<CoverageInfo> Coverages { get; set; }
        public int? StructureId { get; set; }
        public int StructureNumber { get; set; }
        public string StructureType { get; set; }
        public string StrutureForm { get; set; }
        public decimal? AllPerilsDeductible { get; set; }
        public decimal? Cost { get; set; }
        public decimal? Premium { get; set; }
        public decimal? WindstormOrHailDeductible { get; set; }
        public string MinimumHurricane { get; set; }
        public decimal? NamedStormDeductible { get; set; }
        public decimal? HurricaneDeductible { get; set; }
        public bool? UmbrellaOnly { get; set; }
        public bool? LiabilityOnly { get; set; }
        public string TransCode { get; set; }
    }
}
