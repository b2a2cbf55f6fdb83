/*
 * Scenario rating result: the rated CoreContainer, a stoppable-rule flag, and scenario results
 * grouped by string key.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateProductWithScenariosApiResponse
    {
        public bool HasStoppableRule { get; set; }

        public CoreContainer RatedContainer { get; set; }

        /// <summary>
        /// Starts empty, so a lookup needs no null check.
        /// </summary>
        public IDictionary<string, IList<AdditionalScenarioResult>> AdditionalScenarioResults { get; set; } = new Dictionary<string, IList<AdditionalScenarioResult>>();
    }
}
