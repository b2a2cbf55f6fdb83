/*
 * Questionnaire page rule request built from plain values instead of a CoreContainer: product
 * version, state, occupation code, driver and vehicle counts, and vehicle groups.
 */
namespace SyleVel.Standard.Models.Api.Rules.ApplicationRules
{
    public class QuestionnairePageRequest : IApplicationRuleApiRequest
    {
        public string ProductVersion { get; set; }

        public string State { get; set; }

        public int OccupationCode { get; set; }

        public int DriverCount { get; set; }

        public int VehicleCount { get; set; }

        public string[] VehicleGroup { get; set; }
    }
}
