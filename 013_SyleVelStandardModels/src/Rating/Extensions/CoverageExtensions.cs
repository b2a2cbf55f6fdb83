/*
 * Looks up, creates, tests, adds and cancels coverages in a dictionary of coverages keyed by code
 * string. Get searches the values by their CoverageCode. IsSelected, AddCoverage and
 * CancelCoverage work through the dictionary key. A coverage counts as selected only when it is
 * present and neither cancelled nor deleted, and that test gates both adding and cancelling.
 */
using System.Collections.Generic;
using System.Linq;
using SyleVel.Extensions;
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Rating.Extensions
{
    public static class CoverageExtensions
    {
        public static Coverage Get(this IDictionary<string, Coverage> coverages, string code)
        {
            // Scans every value rather than using the key. It returns null when no coverage has
            // the code, and SingleOrDefault throws if two values share it.
            return coverages.Values.Where(x => x.CoverageCode == code).SingleOrDefault();
        }

        public static Coverage GetOrCreate(this IDictionary<string, Coverage> coverages, string code)
        {
            var coverage = coverages.Get(code);

            if (coverage == null)
            {
                coverage = new Coverage();
                // The new coverage is only returned, never put into the dictionary, so the caller
                // must add it to keep it.
                coverage.CoverageCode = (CoverageCodeEnum)code;
            }

            return coverage;
        }

        public static bool IsSelected(this IDictionary<string, Coverage> coverages, string code)
        {
            Coverage coverage;

            // Unlike Get, this looks up by key, so a coverage stored under a key other than its
            // own code is not found here.
            if (coverages.TryGetValue(code, out coverage))
            {
                if (!coverage.IsCancelled && !coverage.IsDeleted)
                {
                    return true;
                }
            }

            return false;
        }

        public static void AddCoverage(this IDictionary<string, Coverage> coverages, Coverage coverage)
        {
            // An entry that is cancelled or deleted does not count as selected, so it does not
            // stop the call from writing under that key.
            if (!coverages.IsSelected(coverage.CoverageCode))
            {
                coverages.AddOrUpdate(coverage.CoverageCode, coverage);
            }
        }

        public static void CancelCoverage(this IDictionary<string, Coverage> coverages, string code)
        {
            if (coverages.IsSelected(code))
            {
                // Does nothing when the code is missing or already cancelled or deleted. The flag
                // is set on the coverage's ModelState.
                coverages[code].ModelState.IsCancelled = true;
            }
        }
    }
}
