/*
 * Reports a coverage's requirement type, its dependencies, its mutually exclusive entries and its
 * limit combinations, each as a read-only list.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class ErrorFreeCoverageApiResponse
    {
        public string RequirementType { get; set; }
        public IReadOnlyList<string> Dependencies { get; set; }
        public IReadOnlyList<string> MutuallyExclusive { get; set; }
        public IReadOnlyList<LimitCombination> LimitCombinations { get; set; }
    }
}
