/*
 * Groups NADA and Polk vehicle data with their order dates and statuses as auto-properties, none
 * of which calls Set.
 */
namespace SyleVel.Standard.Models.VendorData;

using Container.VendorData.VehicleData;

using Enums;

[Serializable]
public class VehicleDataServicesInfo :
    ChangeTrackingRoot
{
    public VehicleDataServicesInfo() { }

    /// <summary>
    /// Only this constructor creates NADAData and PolkData, each with tracking off and the ignore
    /// flag on. The parameterless constructor leaves both null.
    /// </summary>
    public VehicleDataServicesInfo(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged)
    {
        NADAData = new NadaData(false, true);

        PolkData = new PolkData(false, true);
    }

    public NadaData NADAData
    {
        get; set;
    }

    /// <summary>
    /// Nullable, so "no value" stays distinct from 0, unlike NADACostNew, which reads 0 when unset.
    /// </summary>
    public int? NADAActualCashValue
    {
        get; set;
    }

    public OptionalBooleanEnum IsNADAActualCashValueOverride
    {
        get; set;
    }

    public int NADACostNew
    {
        get; set;
    }

    /// <summary>
    /// Kept as a string beside the int NADACostNew.
    /// </summary>
    public string NADACostNewOverride
    {
        get; set;
    }

    public DateTime NADAOrderDate
    {
        get; set;
    }

    public NADAOrderStatusEnum NADAOrderStatus
    {
        get; set;
    }

    public PolkData PolkData
    {
        get; set;
    }

    public DateTime PolkOrderDate
    {
        get; set;
    }

    public PolkOrderStatusEnum PolkOrderStatus
    {
        get; set;
    }
}
