/*
 * Request for RV makes across several vehicle types for one model year.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVMakesCombinedTypesApiRequest
    {
        public int ModelYear { get; set; }
        public List<string> VehicleTypes { get; set; }
        public bool IsSplitDiesel { get; set; }
        /// <summary>
        /// DateTime is non-nullable, so an unset order date reads as DateTime.MinValue.
        /// </summary>
        public DateTime PolkOrderDate { get; set; }
    }
}
