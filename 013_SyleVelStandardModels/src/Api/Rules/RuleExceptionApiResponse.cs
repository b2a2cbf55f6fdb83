/*
 * Rule exception settings: an override message, flags for refer, bind exclusion, soft error and
 * ignoring the rule, and a list of excluded coverages.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleExceptionApiResponse
    {
        public string OverrideMessage { get; set; }

        public bool IsEligibleForRefer { get; set; }

        public bool IsExcludedFromBind { get; set; }

        public bool IsDisplaySoftError { get; set; }

        public bool IsIgnoreRule { get; set; }

        public IList<string> ExcludedCoverage { get; set; }
    }
}
