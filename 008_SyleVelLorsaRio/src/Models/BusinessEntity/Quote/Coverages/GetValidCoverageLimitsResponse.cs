/*
 * Returns dependent ids, mutually exclusive ids and per-field valid limits. None of the lists is
 * initialized, so each may be null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class GetValidCoverageLimitsResponse
    {
        public IList<string> DependencyIds { get; set; }

        public IList<ErrorFreeCoverageData> ErrorFreeCoverageData { get; set; }

        public IList<string> MutuallyExclusiveIds { get; set; }
    }
}
