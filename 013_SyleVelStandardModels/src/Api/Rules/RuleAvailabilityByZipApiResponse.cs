/*
 * Two flags: whether the rule is available and whether the lookup succeeded.
 */
namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleAvailabilityByZipApiResponse
    {
        public bool IsRuleAvailable { get; set; }

        public bool IsSuccessful { get; set; }
    }
}
