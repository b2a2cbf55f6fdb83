/*
 * Lists prior liability limit choices as string pairs, along with a default limit.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class PriorLiabilityLimits
    {
        public List<KeyValuePair<string, string>> PriorLimits { get; set; }

        public string DefaultLimit { get; set; }
    }
}
