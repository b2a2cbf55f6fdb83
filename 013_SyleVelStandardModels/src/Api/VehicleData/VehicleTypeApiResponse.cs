/*
 * Response listing vehicle type items, or null when unset.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleTypeApiResponse
    {
        public IList<VehicleTypeItem> VehicleTypes { get; set; }
    }
}
