/*
 * Wraps a CurrentCarrierReport together with an order status and an override string, and sets
 * Report through SetDirty while the other two properties use Set.
 */
namespace SyleVel.Standard.Models.VendorData;

using Enums;

[Serializable]
public class CurrentCarrierReportInfo : ChangeTrackingRoot
{
    private CurrentCarrierReport _report;
    private CurrentCarrierStatusEnum _orderStatus;
    private string _currentCarrierOverride;

    public CurrentCarrierReportInfo() { }

    /// <summary>
    /// Only this constructor creates Report, with tracking off and the ignore flag on. After the
    /// parameterless constructor, Report is null.
    /// </summary>
    public CurrentCarrierReportInfo(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged) =>
        Report = new CurrentCarrierReport(false, true);

    public CurrentCarrierReport Report
    {
        get => _report;
        set => SetDirty(ref _report, value);
    }

    public CurrentCarrierStatusEnum OrderStatus
    {
        get => _orderStatus;
        set => Set(ref _orderStatus, value, true);
    }

    public string CurrentCarrierOverride
    {
        get => _currentCarrierOverride;
        set => Set(ref _currentCarrierOverride, value, true);
    }
}
