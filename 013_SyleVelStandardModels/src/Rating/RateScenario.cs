/*
 * Records one rating scenario as a serializable change-tracking record. It holds a coverage name
 * and limit, a rate type and subtype, a premium and a fee amount, and the date entered. It links
 * to a driver, a vehicle and an additional insured, all through plain auto-properties.
 */
using System;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class RateScenario : ChangeTrackingRoot
    {
        public RateScenario()
            : base()
        {
        }

        public RateScenario(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public int AdditionalInsuredId { get; set; }
        public string CoverageLimit { get; set; }
        public string CoverageName { get; set; }

        /// <summary>
        /// DateTime is not nullable, so an unset entry date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateEntered { get; set; }

        public int DriverId { get; set; }
        public decimal FeeAmount { get; set; }
        public decimal Premium { get; set; }
        public string RateType { get; set; }
        public string SubType { get; set; }
        public int VehicleId { get; set; }
    }
}
