/*
 * Change-tracked additional interest. It is tied to its vehicle only through VehicleId, which
 * writes through ChangeTrackingRoot's Set helper.
 */
namespace SyleVel.Standard.Models.Vehicles
{
    [Serializable]
    public class AdditionalInterest : ChangeTrackingRoot
    {
        int _vehicleId;

        public AdditionalInterest()
        {
        }

        public AdditionalInterest(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public int VehicleId { get => _vehicleId; set => Set(ref _vehicleId, value); }
    }
}
