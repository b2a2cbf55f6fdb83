using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    /// <summary>
    /// Extension methods that pick the records of a bundle still in force.
    /// </summary>
    public static class Bundle
    {
        /// <summary>
        /// Coverages come only from active vehicles, and a coverage marked Cancelled or Deleted is
        /// left out; duplicates are dropped by the equality comparer.
        /// </summary>
        public static IEnumerable<EndorsementCoverage> ActiveCoverages(this EndorsementBundle bundle)
        {
            return bundle.ActiveVehicles()
                .SelectMany(record => record.Coverages)
                .Where(record => !record.Attributes.HasFlag(CoverageAttributesFlag.Cancelled)
                    && !record.Attributes.HasFlag(CoverageAttributesFlag.Deleted))
                .Distinct(new EndorsementCoverageEqualityComparer());
        }

        /// <summary>
        /// A driver marked Cancelled or Deleted is left out of this filter.
        /// </summary>
        public static IEnumerable<EndorsementDriver> ActiveDrivers(this EndorsementBundle bundle)
        {
            return bundle.Policy.Drivers
                .Where(record => !record.Attributes.HasFlag(DriverAttributesFlag.Cancelled)
                    && !record.Attributes.HasFlag(DriverAttributesFlag.Deleted));
        }

        /// <summary>
        /// Same test as ActiveDrivers: a vehicle is excluded when it carries
        /// Cancelled or Deleted.
        /// </summary>
        public static IEnumerable<EndorsementVehicle> ActiveVehicles(this EndorsementBundle bundle)
        {
            return bundle.Policy.Vehicles
                .Where(record => !record.Attributes.HasFlag(VehicleAttributesFlag.Cancelled)
                    && !record.Attributes.HasFlag(VehicleAttributesFlag.Deleted));
        }
    }
}
