/*
 * Records one fee as a serializable change-tracking record. It keeps the fee amount and the annual
 * premium, each next to an AtLoad counterpart, plus a fully-earned flag and an override marker. It
 * is linked by int ids to a driver, a vehicle and an additional insured, and its auto-properties
 * bypass the base Set helpers.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class Fee : ChangeTrackingRoot
    {
        public Fee()
            : base()
        {
        }

        public Fee(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public int AdditionInsuredId { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountAtLoad { get; set; }
        public decimal AnnualPremium { get; set; }
        public decimal AnnualPremiumAtLoad { get; set; }
        public int DriverId { get; set; }
        public bool IsFullyEarned { get; set; }
        public int GroupLevel { get; set; }
        public string FeeName { get; set; }
        public int OverriddenBy { get; set; }
        public int VehicleId { get; set; }
    }
}
