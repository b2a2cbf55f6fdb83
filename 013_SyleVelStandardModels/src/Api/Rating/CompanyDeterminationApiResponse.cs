/*
 * Company determination result: customer group, firm, rate manual, state rating id, product
 * version, rating and expiration dates, default term and payment plan.
 */
using System;

namespace SyleVel.Standard.Models.Api.Rating
{
    public class CompanyDeterminationApiResponse
    {
        public string CustomerGroup { get; set; }

        public int FirmID { get; set; }

        public int RateManual { get; set; }

        public DateTime RatingDate { get; set; }

        public string ProductVersion { get; set; }

        public int StateRatingID { get; set; }

        /// <summary>
        /// Counted in whole months.
        /// </summary>
        public int DefaultTermInMonths { get; set; }

        public DateTime ExpirationDate { get; set; }

        public int DefaultPaymentPlan { get; set; }
    }
}
