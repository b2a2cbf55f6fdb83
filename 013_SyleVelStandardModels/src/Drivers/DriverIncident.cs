/*
 * Change-tracked incident of a driver. Id and AttributeCode both write through
 * ChangeTrackingRoot's Set helper. The flag constructor passes the tracking options on to the base
 * class and sets nothing of its own.
 */
namespace SyleVel.Standard.Models.Drivers
{
    [Serializable]
    public class DriverIncident : ChangeTrackingRoot
    {
        int _id;
        string _attributeCode;

        public DriverIncident()
        {
        }

        public DriverIncident(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public int Id { get => _id; set => Set(ref _id, value); }

        /// <summary>
        /// Incident attribute code; ACO is an accident with fault undetermined.
        /// </summary>
        public string AttributeCode { get => _attributeCode; set => Set(ref _attributeCode, value); }
    }
}
