/*
 * Policy coverages as one primary Coverages set plus a list of ancillary sets, each split into
 * policy-level and vehicle-level Coverage lists. A Coverage row holds unit number, names, print
 * text, type, limit text, an optional effective date, a limit/deductible pair of print and display
 * strings, and cost and annual premium amounts.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Coverages
{
    public class AllCoverages
    {
        public Coverages PrimaryCoverages { get; set; }
        public List<Coverages> AncillaryCoverages { get; set; }
    }

    public class Coverage
    {
        public int UnitNumber { get; set; }
        public string CoverageName { get; set; }
        public string CoverageDescription { get; set; }
        public string PrintDisplay { get; set; }
        public string CoverageType { get; set; }
        public string Limit { get; set; }
        /// <summary>
        /// Nullable, so a coverage with no effective date carries null.
        /// </summary>
        public DateTime? EffectiveDate { get; set; }
        public LimitDeductible LimitDeductible { get; set; }
        public decimal Cost { get; set; }
        public decimal AnnualPremium { get; set; }
    }

    public class LimitDeductible
    {
        public string PrintValue { get; set; }
        public string DisplayValue { get; set; }
    }

    /// <summary>
    /// Container for a policy's Coverage rows; its name differs from the row type only by the
    /// trailing s.
    /// </summary>
    public class Coverages
    {
        public int PolicyId { get; set; }
        public List<Coverage> PolicyCoverages { get; set; }
        public List<Coverage> VehicleCoverages { get; set; }
    }
}
