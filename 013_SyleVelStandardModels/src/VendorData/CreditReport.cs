/*
 * Holds one credit report as a flat set of private fields, each behind a property whose setter
 * calls the base class Set with a third argument of true. The class adds no logic of its own.
 * CreditReportInfo holds instances of it, and CreditReportExtensions reads its ActionCode.
 */
namespace SyleVel.Standard.Models.VendorData;

using Enums;

/// <summary>
/// Formatter-based serialization stores the private fields, so renaming a field changes the
/// serialized form.
/// </summary>
[Serializable]
public class CreditReport : ChangeTrackingRoot
{
    /// <summary>
    /// Until set, the strings are null, the ints 0, the bool false, the DateTime fields
    /// DateTime.MinValue and the Guid Guid.Empty.
    /// </summary>
    private string _actionCode;
    private string _connection;
    private int _creditReportID;
    private string _creditModel;
    private int _creditScore;
    private string _creditScoreIndicator;
    private string _dataSource;
    private DateTime _dateAdded;
    private DateTime _dateOpen;
    private DateTime _dateRemoved;
    private bool _isDeceased;
    private string _derogatoryInd;
    private string _errorMessage;
    private string _talvevexCreditCard;
    private string _talvevexFinance;
    private string _talvevexMortgage;
    private string _loanType;
    private string _mortgageInd;
    private int _paymentAmount;
    private int _reasonCode1;
    private int _reasonCode2;
    private int _reasonCode3;
    private int _reasonCode4;
    private string _reasonDescription1;
    private string _reasonDescription2;
    private string _reasonDescription3;
    private string _reasonDescription4;
    private CreditReportTypeEnum _reportType;
    private string _requestKey;
    private string _securityFreeze;
    private string _subName;
    private int _termDuration;
    private string _termDurationType;
    private Guid _transactionID;

    /// <summary>
    /// Sets no tracking flags of its own, so the base parameterless constructor decides them.
    /// </summary>
    public CreditReport() { }

    /// <summary>
    /// Passes both flags on unchanged and does no other setup.
    /// </summary>
    public CreditReport(bool trackChanges, bool isIgnorePropertyChanged) 
        : base(trackChanges, isIgnorePropertyChanged) { }

    /// <summary>
    /// CreditReportExtensions tests only the first letter of this value, and a null value makes
    /// both of its checks return false.
    /// </summary>
    public string ActionCode
    {
        get => _actionCode;
        set => Set(ref _actionCode, value, true);
    }

    public string Connection
    {
        get => _connection;
        set => Set(ref _connection, value, true);
    }

    public int CreditReportID
    {
        get => _creditReportID;
        set => Set(ref _creditReportID, value, true);
    }

    // ReSharper disable once InconsistentNaming
    public string CreditModel
    {
        get => _creditModel;
        set => Set(ref _creditModel, value, true);
    }

    public int CreditScore
    {
        // An unset score reads as 0, because nothing here marks it as missing.
        get => _creditScore;
        set => Set(ref _creditScore, value, true);
    }

    // ReSharper disable once InconsistentNaming
    public string CreditScoreIndicator
    {
        get => _creditScoreIndicator;
        set => Set(ref _creditScoreIndicator, value, true);
    }

    public string DataSource
    {
        get => _dataSource;
        set => Set(ref _dataSource, value, true);
    }

    /// <summary>
    /// DateAdded, DateOpen and DateRemoved all read DateTime.MinValue until set, so a check for no
    /// date must compare against that value.
    /// </summary>
    public DateTime DateAdded
    {
        get => _dateAdded;
        set => Set(ref _dateAdded, value, true);
    }

    public DateTime DateOpen
    {
        get => _dateOpen;
        set => Set(ref _dateOpen, value, true);
    }

    public DateTime DateRemoved
    {
        get => _dateRemoved;
        set => Set(ref _dateRemoved, value, true);
    }

    public bool IsDeceased
    {
        get => _isDeceased;
        set => Set(ref _isDeceased, value, true);
    }

    // ReSharper disable once InconsistentNaming
    public string DerogatoryInd
    {
        get => _derogatoryInd;
        set => Set(ref _derogatoryInd, value, true);
    }

    public string ErrorMessage
    {
        get => _errorMessage;
        set => Set(ref _errorMessage, value, true);
    }

    // ReSharper disable once InconsistentNaming
    public string TalvevexCreditCard
    {
        get => _talvevexCreditCard;
        set => Set(ref _talvevexCreditCard, value, true);
    }

    // ReSharper disable once InconsistentNaming
    public string TalvevexFinance
    {
        get => _talvevexFinance;
        set => Set(ref _talvevexFinance, value, true);
    }

    // ReSharper disable once InconsistentNaming
    public string TalvevexMortgage
    {
        get => _talvevexMortgage;
        set => Set(ref _talvevexMortgage, value, true);
    }

    public string LoanType
    {
        get => _loanType;
        set => Set(ref _loanType, value, true);
    }

    public string MortgageInd
    {
        get => _mortgageInd;
        set => Set(ref _mortgageInd, value, true);
    }

    /// <summary>
    /// Stored as an int, so only whole amounts fit.
    /// </summary>
    public int PaymentAmount
    {
        get => _paymentAmount;
        set => Set(ref _paymentAmount, value, true);
    }

    /// <summary>
    /// The four reason codes are separate fields, not a collection, so adding a fifth needs a new
    /// field and property.
    /// </summary>
    public int ReasonCode1
    {
        get => _reasonCode1;
        set => Set(ref _reasonCode1, value, true);
    }

    public int ReasonCode2
    {
        get => _reasonCode2;
        set => Set(ref _reasonCode2, value, true);
    }

    public int ReasonCode3
    {
        get => _reasonCode3;
        set => Set(ref _reasonCode3, value, true);
    }

    public int ReasonCode4
    {
        get => _reasonCode4;
        set => Set(ref _reasonCode4, value, true);
    }

    /// <summary>
    /// Each description is stored apart from its numbered code, and nothing here keeps the two
    /// aligned.
    /// </summary>
    public string ReasonDescription1
    {
        get => _reasonDescription1;
        set => Set(ref _reasonDescription1, value, true);
    }

    public string ReasonDescription2
    {
        get => _reasonDescription2;
        set => Set(ref _reasonDescription2, value, true);
    }

    public string ReasonDescription3
    {
        get => _reasonDescription3;
        set => Set(ref _reasonDescription3, value, true);
    }

    public string ReasonDescription4
    {
        get => _reasonDescription4;
        set => Set(ref _reasonDescription4, value, true);
    }

    /// <summary>
    /// This enum type is also the key type of CreditReportInfo.ScoreReports, but nothing in this
    /// class ties the two together.
    /// </summary>
    public CreditReportTypeEnum ReportType
    {
        get => _reportType;
        set => Set(ref _reportType, value, true);
    }

    public string RequestKey
    {
        get => _requestKey;
        set => Set(ref _requestKey, value, true);
    }

    public string SecurityFreeze
    {
        get => _securityFreeze;
        set => Set(ref _securityFreeze, value, true);
    }

    public string SubName
    {
        get => _subName;
        set => Set(ref _subName, value, true);
    }

    /// <summary>
    /// The number is an int, and its unit lives in the separate TermDurationType string.
    /// </summary>
    public int TermDuration
    {
        get => _termDuration;
        set => Set(ref _termDuration, value, true);
    }

    public string TermDurationType
    {
        get => _termDurationType;
        set => Set(ref _termDurationType, value, true);
    }

    /// <summary>
    /// Reads Guid.Empty until a value is assigned.
    /// </summary>
    public Guid TransactionID
    {
        get => _transactionID;
        set => Set(ref _transactionID, value, true);
    }
}
