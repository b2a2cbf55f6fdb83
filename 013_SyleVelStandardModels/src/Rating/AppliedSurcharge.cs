/*
 * Records one applied surcharge as a serializable change-tracking record. It holds a surcharge id
 * and level, linked by int ids to a driver and a vehicle. Like the other rating records, it uses
 * plain auto-properties that never pass through the base Set helpers.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class AppliedSurcharge : ChangeTrackingRoot
    {
        public AppliedSurcharge()
            : base()
        {
        }

        public AppliedSurcharge(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public string AppliedToPremium { get; set; }
        public int DriverId { get; set; }
        public string GroupLevel { get; set; }
        public string SurchargeId { get; set; }
        public string SurchargeLevel { get; set; }
        public int VehicleId { get; set; }
    }
}
