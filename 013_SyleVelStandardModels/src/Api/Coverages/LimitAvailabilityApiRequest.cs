/*
 * Asks which limits are available for a coverage code given the state, firm, product and version,
 * vehicle type and category, rating date, book roll, customer group, range value, coverage type,
 * renewal flag and login type. It mirrors CoverageLimitAvailabilityApiRequest but has no
 * container, context or credit action code.
 */
#region using directives

using System;

using SyleVel.Standard.Models.Container.Enums;

#endregion

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class LimitAvailabilityApiRequest
    {
        public string State { get; set; }
        public int FirmId { get; set; }
        public string Product { get; set; }
        public string VehicleType { get; set; }
        public string VehicleCategory { get; set; }
        public string CoverageCode { get; set; }
        public DateTime RatingDate { get; set; }
        public string ProductVersion { get; set; }
        public int BookRollId { get; set; }
        public string CustomerGroup { get; set; }
        public int RangeValue { get; set; }
        public string CoverageType { get; set; }      
        public bool IsRenewal { get; set; }
        public string LoginType { get; set; }
    }
}
