/*
 * Change-tracked model whose flag constructor hands both tracking flags to ChangeTrackingRoot
 * unchanged.
 */
namespace SyleVel.Standard.Models.Container.VendorData.VehicleData;

[Serializable]
public class NadaData : ChangeTrackingRoot
{
    public NadaData() { }

    public NadaData(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged)
    {
    }
}
