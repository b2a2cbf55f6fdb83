/*
 * Request for driver-assignment validation, with vehicles and drivers held in dictionaries keyed
 * by int.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverAssignmentValidationApiRequest
    {
        public string LoginType { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Both dictionaries start empty, so entries can be added at once; Add throws on a
        /// duplicate key, while the indexer replaces the existing entry.
        /// </summary>
        public Dictionary<int, DriverAssignmentVehicleInformation> Autos { get; set; } = new Dictionary<int, DriverAssignmentVehicleInformation>();
        public Dictionary<int, DriverAssignmentDriverInformation> Drivers { get; set; } = new Dictionary<int, DriverAssignmentDriverInformation>();
    }
}
