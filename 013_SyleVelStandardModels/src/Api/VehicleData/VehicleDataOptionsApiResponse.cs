/*
 * Response listing vehicle data options as string key and value pairs.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleDataOptionsApiResponse
    {
        public IList<KeyValuePair<string, string>> VehicleDataOptions { get; set; }
    }
}
