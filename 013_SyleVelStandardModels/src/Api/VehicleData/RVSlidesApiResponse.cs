/*
 * Response listing the available slide counts, with a success flag.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVSlidesApiResponse
    {
        public IList<int> AvailableSlidesOptions { get; set; }
        public bool IsSuccessful { get; set; }
    }
}
