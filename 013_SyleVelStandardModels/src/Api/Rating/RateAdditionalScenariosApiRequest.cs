/*
 * Scenario rating request: a CoreContainer plus rate type and scenario names.
 */
using SyleVel.Standard.Models.Api.Rating.Enums;
using SyleVel.Standard.Models.Rating;


namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateAdditionalScenariosApiRequest
    {
        public CoreContainer Container { get; set; }

        /// <summary>
        /// These are plain strings, so nothing here checks them against the Enums types.
        /// </summary>
        public string[] RateTypes { get; set; }

        public string[] Scenarios { get;set;}
    }
}
