/*
 * A rule outcome: the rule name, an action, and that action's response and data, all as strings.
 */
namespace SyleVel.Standard.Models.Api.Rules.ApplicationRules
{
    public class ApplicationRuleApiResponse
    {
        public string RuleName { get; set; }

        public string Action { get; set; }

        public string ActionResponse { get; set; }

        public string ActionData { get; set; }
    }
}
