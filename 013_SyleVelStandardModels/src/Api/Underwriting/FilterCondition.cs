/*
 * Carries one filter rule for an underwriting question: an action from FilterAction plus the
 * rule's name, the rule's value and the filtered value.
 */
using SyleVel.Standard.Models.Container.Enums;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class FilterCondition
    {
        public FilterAction Action { get; set; }
        public string FilteredValue { get; set; }
        public string RuleName { get; set; }
        public string RuleValue { get; set; }
    }
}
