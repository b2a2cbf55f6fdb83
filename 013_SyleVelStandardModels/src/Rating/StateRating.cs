/*
 * Holds per-state rating configuration for a product and subproduct as a serializable
 * change-tracking record. It groups new-business and renewal effective and expiration dates,
 * rating dates, day counts for free look, renewal notices and mailings, and feature switches.
 * Among those switches are premium finance, excluded drivers and installment fees on down
 * payments. Every member is a plain auto-property with no checks, so nothing here keeps effective
 * dates before expiration dates or day counts non-negative.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class StateRating : ChangeTrackingRoot
    {
        public StateRating()
            : base()
        {
        }

        public StateRating(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public string BIGroupMethod { get; set; }

        public int FirmId { get; set; }

        public int FleetVehicleThreshold { get; set; }

        /// <summary>
        /// The int day counts default to 0 when unset.
        /// </summary>
        public int FreeLookDays { get; set; }
        public bool IsActiveForNewBusiness { get; set; }
        public bool IsApplyInstallmentFeeOnDownPayment { get; set; }
        public bool IsApplyInstallmentFeeOnRenewalDownPayment { get; set; }
        public bool IsExcludedDriversAllowed { get; set; }

        public bool IsPremiumFinanceAvailable { get; set; }

        public bool IsRV { get; set; }

        public int MinimumRenewalNoticeDays { get; set; }

        /// <summary>
        /// These DateTime values are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime NewBusinessEffectiveDate { get; set; }

        public DateTime NewBusinessExpriationDate { get; set; }
        public int NonRenewalMailDays { get; set; }
        public string Note { get; set; }
        public int NumberOfIdCardsPerVehicle { get; set; }

        public DateTime PolkRatingDate { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public DateTime RatingDate { get; set; }

        public DateTime RenewalEffectiveDate { get; set; }

        public DateTime RenewalExpriationDate { get; set; }

        public int RenewalFlagDays { get; set; }
        public int RenewalMailDays { get; set; }
        public int RenewalOrderReportsDays { get; set; }

        public int Id { get; set; }

        public string State { get; set; }
        public string SubProduct { get; set; }
        public string TieringMethod { get; set; }
    }
}
