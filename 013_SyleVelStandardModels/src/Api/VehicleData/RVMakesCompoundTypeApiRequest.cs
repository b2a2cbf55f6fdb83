/*
 * Request for RV makes of a single vehicle type for one model year.
 */
using System;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVMakesCompoundTypeApiRequest
    {
        public int ModelYear { get; set; }
        public string VehicleType { get; set; }
        public bool IsSplitDiesel { get; set; }
        public DateTime PolkOrderDate { get; set; }
    }
}
