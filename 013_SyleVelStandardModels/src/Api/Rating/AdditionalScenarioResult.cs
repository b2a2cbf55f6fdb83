/*
 * Result of rating one scenario for a package: the scenario, its premium, the installment
 * ProductSchedule and the RateScenario entries.
 */
using SyleVel.Standard.Models.Api.Billing;
using SyleVel.Standard.Models.Rating;

using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class AdditionalScenarioResult
    {
        public string PackageName { get; set; }

        /// <summary>
        /// Qualified through Enums, so it names the nested Scenarios enum in Api.Rating.Enums.
        /// </summary>
        public Enums.RateScenario.Scenarios ScenarioName { get; set; }        

        public decimal Premium { get; set; }

        public ProductSchedule InstallmentSchedule { get; set; }

        public IList<RateScenario> RateScenarios { get; set; }
    }
}
