/*
 * Holds a current-carrier report in private fields. Each setter goes through the base Set with a
 * third argument of true, except PolicyType. CurrentCarrierReportInfo holds an instance of it.
 */
namespace SyleVel.Standard.Models.VendorData;

[Serializable]
public class CurrentCarrierReport : ChangeTrackingRoot
{
    private string _bILimits;
    private int _companyNumber;
    private int _currentCarrierReportID;
    private DateTime _effectiveDate;
    private int _experienceDays;
    private DateTime _expirationDate;
    private int _numberOfSwitches;
    private string _requestKey;
    private int _secondPriorCompanyNumber;
    private Guid _transactionID;
    private int _uninterruptedDays;

    public CurrentCarrierReport() { }

    /// <summary>
    /// Passes both flags to the base and does no other setup.
    /// </summary>
    public CurrentCarrierReport(bool trackChanges, bool isIgnorePropertyChanged) 
        : base(trackChanges, isIgnorePropertyChanged) { }

    public string BILimits
    {
        get => _bILimits;
        set => Set(ref _bILimits, value, true);
    }

    public int CompanyNumber
    {
        get => _companyNumber;
        set => Set(ref _companyNumber, value, true);
    }

    /// <summary>
    /// Reads 0 until assigned.
    /// </summary>
    public int CurrentCarrierReportID
    {
        get => _currentCarrierReportID;
        set => Set(ref _currentCarrierReportID, value, true);
    }

    /// <summary>
    /// EffectiveDate and ExpirationDate read DateTime.MinValue until set.
    /// </summary>
    public DateTime EffectiveDate
    {
        get => _effectiveDate;
        set => Set(ref _effectiveDate, value, true);
    }

    public int ExperienceDays
    {
        get => _experienceDays;
        set => Set(ref _experienceDays, value, true);
    }

    public DateTime ExpirationDate
    {
        get => _expirationDate;
        set => Set(ref _expirationDate, value, true);
    }

    public int NumberOfSwitches
    {
        get => _numberOfSwitches;
        set => Set(ref _numberOfSwitches, value, true);
    }

    /// <summary>
    /// The only auto-property here, so assigning it never calls Set, unlike every other property in
    /// this class.
    /// </summary>
    public string PolicyType { get; set; }

    public string RequestKey
    {
        get => _requestKey;
        set => Set(ref _requestKey, value, true);
    }

    public int SecondPriorCompanyNumber
    {
        get => _secondPriorCompanyNumber;
        set => Set(ref _secondPriorCompanyNumber, value, true);
    }

    /// <summary>
    /// Reads Guid.Empty until set.
    /// </summary>
    public Guid TransactionID
    {
        get => _transactionID;
        set => Set(ref _transactionID, value, true);
    }

    public int UninterruptedDays
    {
        get => _uninterruptedDays;
        set => Set(ref _uninterruptedDays, value, true);
    }
}
