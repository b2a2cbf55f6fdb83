// ReSharper disable once CheckNamespace
namespace SyleVel.Standard.Models.VendorData;

using Enums;

[Serializable]
public class CreditReportInfo : ChangeTrackingRoot
{
    private DateTime _lastOrderedDate;
    private CreditReport _report;
    /// <summary>
    /// Initialized for both constructors, so ScoreReports is not null unless null is assigned. The
    /// keys are unique, so it holds at most one report per type.
    /// </summary>
    private IDictionary<CreditReportTypeEnum, CreditReport> _scoreReports = new Dictionary<CreditReportTypeEnum, CreditReport>();

    public CreditReportInfo() { }

    /// <summary>
    /// Only this constructor creates Report, with tracking off and the ignore flag on. After the
    /// parameterless constructor, Report stays null.
    /// </summary>
    public CreditReportInfo(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged) =>
        Report = new CreditReport(false, true);

    public DateTime LastOrderedDate
    {
        get => _lastOrderedDate;
        set => Set(ref _lastOrderedDate, value, true);
    }

    public CreditReport Report
    {
        get => _report;
        // Report and ScoreReports use SetDirty, while LastOrderedDate uses Set.
        set => SetDirty(ref _report, value);
    }

    public IDictionary<CreditReportTypeEnum, CreditReport> ScoreReports
    {
        get => _scoreReports;
        set => SetDirty(ref _scoreReports, value);
    }
}
