/*
 * Request for RV models of a given make and vehicle type for one model year.
 */
using System;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVModelsCompoundTypeApiRequest
    {
        public int ModelYear { get; set; }
        public string VehicleType { get; set; }
        public string Make { get; set; }
        public bool IsSplitDiesel { get; set; }
        public DateTime PolkOrderDate { get; set; }
    }
}
