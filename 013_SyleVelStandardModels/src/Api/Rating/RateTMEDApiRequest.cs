/*
 * TMED rating request: change, rating, effective, expiration, limit-change and original effective
 * dates, firm, state, term length, product, version and AccidentHealthCoverage entries.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateTMEDApiRequest
    {
        /// <summary>
        /// The only nullable date here, so it can be null. The other dates read as
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? DateOfChange { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int FirmId { get; set; }
        public DateTime RatingDate { get; set; }
        public string State { get; set; }

        public DateTime LimitChangedDate { get; set; }
        public int TermLengthInMonths { get; set; }

        public DateTime OriginalEffectiveDate { get; set; }

        public string Product { get; set; }

        public string ProductVersion { get; set; }

        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        public List<AccidentHealthCoverage> AppliedCoverages { get; set; } = new List<AccidentHealthCoverage>();
    }
}
