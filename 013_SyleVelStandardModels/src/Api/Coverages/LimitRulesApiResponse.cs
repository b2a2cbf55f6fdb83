/*
 * Pairs one rule name with the limits it lists.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class LimitRulesApiResponse
    {
        public string Rule { get; set; }

        public IList<string> Limits { get; set; }
    }
}
