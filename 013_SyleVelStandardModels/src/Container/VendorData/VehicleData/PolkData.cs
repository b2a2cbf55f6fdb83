/*
 * Change-tracked model whose flag constructor passes both tracking flags to ChangeTrackingRoot
 * unchanged.
 */
namespace SyleVel.Standard.Models.Container.VendorData.VehicleData;

[Serializable]
public class PolkData : ChangeTrackingRoot
{
    public PolkData() { }

    public PolkData(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged)
    {
    }
}
