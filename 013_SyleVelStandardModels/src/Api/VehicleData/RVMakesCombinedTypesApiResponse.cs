/*
 * Response listing RV makes for display, with a success flag.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVMakesCombinedTypesApiResponse
    {
        public List<RVMakeDisplay> RVMakes { get; set; }
        public bool IsSuccessful { get; set; }
    }
}
