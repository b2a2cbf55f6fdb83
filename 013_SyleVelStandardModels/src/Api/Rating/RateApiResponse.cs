/*
 * Rating result as four lists: coverages, discounts, fees and premium rate steps.
 */
using System.Collections.Generic;

using SyleVel.Standard.Models.Rating;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class RateApiResponse
    {
        /// <summary>
        /// Each list starts empty, so a new response has no null list unless a caller assigns one.
        /// </summary>
        public List<Coverage> Coverages { get; set; } = new List<Coverage>();

        public List<DiscountApiResponse> Discounts { get; set; } = new List<DiscountApiResponse>();

        public List<Fee> Fees { get; set; } = new List<Fee>();

        public List<PremiumRateApiResponse> PremiumRates { get; set; } = new List<PremiumRateApiResponse>();
    }
}
