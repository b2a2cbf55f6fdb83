/*
 * Change-tracked piece of custom equipment with its own Id and the VehicleId of its vehicle. Both
 * write through Set, and Vehicle holds these in a dictionary keyed by int.
 */
namespace SyleVel.Standard.Models.Vehicles
{
    [Serializable]
    public class CustomEquipment : ChangeTrackingRoot
    {
        int _id;
        int _vehicleId;

        public CustomEquipment()
        {
        }

        public CustomEquipment(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public int Id { get => _id; set => Set(ref _id, value); }

        public int VehicleId { get => _vehicleId; set => Set(ref _vehicleId, value); }
    }
}
