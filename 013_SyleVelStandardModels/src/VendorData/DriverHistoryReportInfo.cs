/*
 * Holds driver-history and MVR order details as plain auto-properties, so none of them calls Set
 * or SetDirty.
 */
namespace SyleVel.Standard.Models.VendorData;

using Enums;

[Serializable]
public class DriverHistoryReportInfo : ChangeTrackingRoot
{
    /// <summary>
    /// The initializer runs under both constructors, so -1 tells an unset value apart from zero
    /// years.
    /// </summary>
    public int MVRYearsExperience { get; set; } = -1;

    public DriverHistoryReportInfo() { }

    public DriverHistoryReportInfo(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged) { }

    public bool IsDriverHistoryOverride { get; set; }

    /// <summary>
    /// Both dates read DateTime.MinValue until assigned.
    /// </summary>
    public DateTime DHIOrderDate { get; set; }

    public DHIOrderStatusEnum DHIOrderStatus { get; set; }

    public OptionalBooleanEnum IsDHIOrderMVR { get; set; }

    public string DHIRequestId { get; set; }

    public DateTime MVRLastOrderedDate { get; set; }

    public MVROrderStatusEnum MVROrderStatus { get; set; }

    public int MVRServiceID { get; set; }
}
