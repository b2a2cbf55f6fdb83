/*
 * Change-tracked license model; the flag constructor forwards both tracking flags to
 * ChangeTrackingRoot.
 */
namespace SyleVel.Standard.Models.Drivers
{
    [Serializable]
    public class DriverLicense : ChangeTrackingRoot
    {
        public DriverLicense()
        {
        }

        public DriverLicense(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
    }
}
