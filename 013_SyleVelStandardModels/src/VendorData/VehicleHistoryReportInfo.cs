namespace SyleVel.Standard.Models.VendorData;

using Enums;

/// <summary>
/// Vehicle history order state of one vehicle, with the reports received keyed by report Id.
/// </summary>
[Serializable]
public class VehicleHistoryReportInfo : ChangeTrackingRoot
{
    public VehicleHistoryReportInfo() { }

    public VehicleHistoryReportInfo(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged) { }

    public VehicleHistoryOrderStatusEnum OrderStatus { get; set; }

    public Dictionary<int, VehicleHistoryReport> Reports { get; set; } = new Dictionary<int, VehicleHistoryReport>();
}
