/*
 * Request to rate a product with extra scenarios: a CoreContainer, a billing-engine flag, rate
 * types, and scenarios grouped by package key.
 */
using SyleVel.Standard.Models.Api.Rating.Enums;

using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateProductWithScenariosApiRequest
    {
        public CoreContainer Container { get; set; }

        public bool IsRunBillingEngine { get; set; }

        public IList<RateScenarioRateType.RateTypes> RateTypes { get; set; }

        /// <summary>
        /// Starts empty. Keys compare case-sensitively, so "A" and "a" are separate entries.
        /// RateTypes stays null until set.
        /// </summary>
        public IDictionary<string, IList<RateScenario.Scenarios>> PackageScenarios { get; set; } = new Dictionary<string, IList<RateScenario.Scenarios>>();
    }
}
