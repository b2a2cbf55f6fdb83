/*
 * Bundles the policy, driver, vehicle, discount, fee and payment inputs for an installment
 * calculation. No property has a default, so every list starts as null and every number, flag and
 * date starts at its type's default until the caller fills it.
 */
#region using directives

using System;
using System.Collections.Generic;

using SyleVel.Standard.Models.Drivers;
using SyleVel.Standard.Models.Rating;

#endregion

namespace SyleVel.Standard.Models.Api.Billing
{
    public class InstallmentApiRequest
    {
        public string AgentName { get; set; }
        /// <summary>
        /// Each entry uses the Billing Autos shape, which carries that vehicle's coverage list and
        /// history reports.
        /// </summary>
        public IList<Autos> Autos { get; set; }
        public string BILimit { get; set; }
        public int BookRollID { get; set; }
        public string ContinuousCoverageCode { get; set; }
        public string CreditActionCode { get; set; }
        public string CustomerGroup { get; set; }
        public IList<AppliedDiscount> Discounts { get; set; }
        public string DistributionChannel { get; set; }
        public IList<DriverIncident> DriverIncidents { get; set; }
        public IList<Driver> Drivers { get; set; }
        public IList<string> DriverLicenceStatus { get; set; }
        public DateTime EffectiveDate { get; set; }
        /// <summary>
        /// The type is fully qualified so it binds to the rating Fee. Inside this namespace, an
        /// unqualified Fee would resolve to the Billing Fee class instead.
        /// </summary>
        public IList<SyleVel.Standard.Models.Rating.Fee> Fees { get; set; }
        public int FirmID { get; set; }
        public bool HasDisputedAccident { get; set; }
        public bool HasDynamicDriver { get; set; }
        public bool HasSmartDriver { get; set; }
        public bool InstallmentFeesOnDownPayment { get; set; }
        public IList<string> ListAncillaries { get; set; }
        public string MortgageInd { get; set; }
        public string NorthCarolinaRatingTier { get; set; }
        public int NumberOfAdditionalInsureds { get; set; }
        public string PaymentMethod { get; set; }
        public int PaymentPlanID { get; set; }
        public string PlanCode { get; set; }
        /// <summary>
        /// This is a non-nullable decimal, so an absent score reads as 0 rather than null. The
        /// payment details request uses decimal? for the same value.
        /// </summary>
        public decimal PolicyModelScore { get; set; }
        /// <summary>
        /// This is a string here, whereas the payment details request carries its client registry
        /// id as a Guid.
        /// </summary>
        public string PrimaryDriverClientRegistryID { get; set; }
        /// <summary>
        /// This is an integer code, unlike the string agent id used by the payment details request.
        /// </summary>
        public int PrincetonAgentCode { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public int RateManual { get; set; }
        /// <summary>
        /// RatingDate is kept apart from EffectiveDate, so the two can differ. Either one left
        /// unset is DateTime.MinValue.
        /// </summary>
        public DateTime RatingDate { get; set; }
        public int RenewalOfPolicyID { get; set; }
        public string State { get; set; }
        public int TermInMonths { get; set; }
        public decimal TotalAnnualPremium { get; set; }
        public int UnderWritingTier { get; set; }
        public string UserEnteredBI { get; set; }
    }
}
