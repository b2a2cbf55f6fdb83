/*
 * Plain data holders for coverage display, with no behavior of their own: one type pairs titles
 * with a single vehicle and integer units, another groups titles, vehicle, property and watercraft
 * title lists and extended coverages with flags.
 */
using System.Collections.Generic;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages
{
    public class OtherCoveragesModel
    {
        public string CoverageTitle { get; set; }

        public string LimitTitle { get; set; }

        public string DriversTitle { get; set; }

        public VehicleModel Vehicle { get; set; }

        public List<int> Units { get; set; }
    }

    public class OtherCoverageModel
    {
        public string CoverageTitle { get; set; }

        public string LimitTitle { get; set; }

        public string SubTitle { get; set; }

        public List<CoverageVehiclesModel> Vehicles { get; set; }

        public List<string> PropertyTitle { get; set; }

        public List<string> WatercraftTitle { get; set; }

        public List<CoverageExtendedModel> Coverages { get; set; }

        /// <summary>
        /// HasProperties and HasCoverages start false, unlike the flags below.
        /// </summary>
        public bool HasProperties { get; set; }

        public bool HasCoverages { get; set; }

        /// <summary>
        /// Starts true, so a new instance reports vehicles even while Vehicles is null.
        /// </summary>
        public bool HasVehicles { get; set; } = true;

        public bool HasWatercraft { get; set; } = true;

        /// <summary>
        /// Also defaults to true until a caller sets it.
        /// </summary>
        public bool ExpanderEnabled { get; set; } = true;
    }

    public class CoverageVehiclesModel
    {
        public string VehiclesTitle { get; set; }
    }
}
