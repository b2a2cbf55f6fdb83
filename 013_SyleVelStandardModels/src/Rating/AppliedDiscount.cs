/*
 * Records one discount applied during rating as a serializable change-tracking record. It ties a
 * discount id and group to a driver and a vehicle, with a decimal percentage. All members are
 * auto-properties, so assignments never go through the base Set or SetDirty helpers.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class AppliedDiscount : ChangeTrackingRoot
    {
        public AppliedDiscount()
            : base()
        {
        }

        public AppliedDiscount(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public string AppliedToPremium { get; set; }
        public string DiscountGroup { get; set; }
        public string DiscountId { get; set; }
        public int DriverId { get; set; }
        public string GroupLevel { get; set; }
        public int VehicleId { get; set; }
        public decimal Percentage { get; set; }
    }
}
