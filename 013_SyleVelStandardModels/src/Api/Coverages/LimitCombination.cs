/*
 * Pairs a limit with lists of combined values, keyed by string.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class LimitCombination
    {
        public string Limit { get; set; }
        public IDictionary<string, IList<string>> Combinations { get; set; }
    }
}
