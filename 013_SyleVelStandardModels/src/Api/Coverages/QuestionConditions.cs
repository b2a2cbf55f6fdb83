/*
 * Describes one prioritised condition: nullable driver-count and default flags, dependant answers
 * as string-keyed lists, and the resulting limit.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class QuestionConditions
    {
        public int Priority { get; set; }
        public bool? UseDriverCount { get; set; }
        public bool? IsDefault { get; set; }
        public IDictionary<string, IList<string>> DependantAnswers { get; set; }
        public string Limit { get; set; }
    }
}
