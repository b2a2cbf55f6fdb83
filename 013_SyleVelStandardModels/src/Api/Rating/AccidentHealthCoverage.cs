/*
 * Accident and health coverage line: cost and premium at load, a CoverageCodeEnum name, and level
 * and limit as strings.
 */
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class AccidentHealthCoverage
    {
        public decimal CostAtLoad { get; set; }

        public decimal PremiumAtLoad { get; set; }

        public CoverageCodeEnum Name { get; set; }

        public string CoverageLevel { get; set; }

        public string CoverageLimit { get; set; }

        /// <summary>
        /// Is the Coverage Cancelled
        /// </summary>
        public bool IsCancelled { get; set; }
    }
}
