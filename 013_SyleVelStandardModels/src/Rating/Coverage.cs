/*
 * Change-tracked coverage on one vehicle. CoverageCode and VehicleId both write through
 * ChangeTrackingRoot's Set. Vehicle keys its Coverages by string, and CoverageCodeEnum converts to
 * string implicitly.
 */
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class Coverage : ChangeTrackingRoot
    {
        CoverageCodeEnum _coverageCode;
        int _vehicleId;

        public Coverage()
        {
        }

        public Coverage(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public CoverageCodeEnum CoverageCode { get => _coverageCode; set => Set(ref _coverageCode, value); }

        /// <summary>
        /// The vehicle this coverage is on.
        /// </summary>
        public int VehicleId { get => _vehicleId; set => Set(ref _vehicleId, value); }
    }
}
