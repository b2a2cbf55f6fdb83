/*
 * Request for rating additional products: change, effective, expiration, rating and limit-change
 * dates, term length, birth date, zip, state, relationships, a tobacco flag, firm and coverages.
 */
using System;
using System.Collections.Generic;

using SyleVel.Standard.Models.Rating;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateAdditionalProductsApiRequest
    {
        public DateTime DateOfChange { get; set; }

        public DateTime ExpirationDate { get; set; }

        public int TermLengthInMonths { get; set; }

        public DateTime OriginalEffectiveDate { get; set; }

        public DateTime DateOfBirth { get; set; }

        public DateTime EffectiveDate { get; set; }

        public List<string> Relationships { get; set; }

        public bool IsPrimaryOrSpouseTobaccoUserAtBind { get; set; }

        public string InsuredZip { get; set; }

        public string State { get; set; }

        public int FirmId { get; set; }

        public DateTime RatingDate { get; set; }

        public DateTime LimitChangedDate { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add coverages without a null check.
        /// Relationships has no initializer and stays null until set.
        /// </summary>
        public List<Coverage> AppliedCoverages { get; set; } = new List<Coverage>();
    }
}
