/*
 * Describes one coverage line by name, type, code, category and description. It carries cost,
 * annual premium, limit and deductible text, print and display strings, and the unit it covers.
 * Coverages uses it for both its policy-level and vehicle-level lists, and VehicleInfo uses it
 * too.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class CoreCoverageInfo
    {
        public string CoverageName { get; set; }
        public string CoverageType { get; set; }
        public string CoverageCode { get; set; }
        public string CoverageDescription { get; set; }
        public decimal? Cost { get; set; }
        public decimal? AnnualPremium { get; set; }
        public string Limit { get; set; }
        /// <summary>
        /// UnitNumber is a plain int, so it reads 0 when unset. EffectiveDate below is
        /// non-nullable, so it reads DateTime.MinValue instead of null.
        /// </summary>
        public int UnitNumber { get; set; }
        public LimitDeductible LimitDeductible { get; set; }
        public DateTime EffectiveDate { get; set; }
        public string PrintDisplay { get; set; }
        public string Coverage { get; set; }
        public string Deductible { get; set; }
        public string UnitType { get; set; }
        public string LimitPrintDisplay { get; set; }
        public string CoverageCategory { get; set; }
        public string TransactionCode { get; set; }
    }
}
