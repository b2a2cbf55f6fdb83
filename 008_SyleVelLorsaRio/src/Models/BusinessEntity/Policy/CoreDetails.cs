/*
 * Carries the headline state of one policy record: identifiers, product and state codes, key
 * dates, amounts owed, status flags and marketing codes. Values are only stored and returned, and
 * no field is derived from another; for example, RemainingBalance is not computed from Cost or
 * AmountDue. Each setter routes through the inherited Set helper, which is the single path by
 * which a change reaches ChangeTrackingRoot. The Channel type comes from the Enums namespace
 * imported above.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class CoreDetails : ChangeTrackingRoot
{
    #region Fields

    int? _agentId;
    /// <summary>
    /// Cost, AmountDue and RemainingBalance are nullable decimals, so null (not set) stays distinct
    /// from a real zero balance.
    /// </summary>
    decimal? _cost;
    DateTime? _effectiveDate;
    DateTime? _ratingDate;
    string _customerGroup;
    DateTime? _expirationDate;
    int? _masterAccountId;
    string _paymentMethod;
    int? _paymentPlan;
    int? _policyId;
    string _policyNumber;
    string _policySuffix;
    string _product;
    string _productVersion;
    int? _quoteNumber;
    string _state;
    string _subProduct;
    decimal? _amountDue;
    decimal? _remainingBalance;
    string _policyStatus;
    /// <summary>
    /// MaximumEndorsementNumber and MaximumEffectiveDate are stored as supplied values; this class
    /// does not scan any collection to compute them.
    /// </summary>
    int? _maximumEndorsementNumber;
    DateTime? _maximumEffectiveDate;

    string _siteName;

    /// <summary>
    /// A non-nullable enum, so a new instance holds the enum's zero value until assigned, unlike
    /// CoreProduct where the channel is a string.
    /// </summary>
    Channel _distributionChannel;
    /// <summary>
    /// Backing fields for IsPolicyCancelled and IsPolicyLocked; both are plain bools that default
    /// to false, with no null state.
    /// </summary>
    bool _isCancelled;
    bool _isLocked;
    string _hotListCode;
    string _planCode;
    string _mediaCode;
    int? _firmId;

    DateTime? _boundDate;
    string _bundling;
    /// <summary>
    /// Non-nullable, so an unset term reads as 0 rather than null.
    /// </summary>
    int _term;

    int? _rateManual;


    #endregion

    #region Constructors

    public CoreDetails()
    {
    }

    /// <summary>
    /// Forwards both flags unchanged to ChangeTrackingRoot; only this overload lets the caller
    /// choose them.
    /// </summary>
    public CoreDetails(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion

    #region Properties
    public int? AgentId
    {
        get => _agentId;
        set => Set(ref _agentId, value);
    }
    public decimal? Cost
    {
        get => _cost;
        set => Set(ref _cost, value);
    }
    public DateTime? EffectiveDate
    {
        get => _effectiveDate;
        set => Set(ref _effectiveDate, value);
    }
    public DateTime? ExpirationDate
    {
        get => _expirationDate;
        set => Set(ref _expirationDate, value);
    }
    public DateTime? RatingDate
    {
        get => _ratingDate;
        set => Set(ref _ratingDate, value);
    }
    public int? MasterAccountId
    {
        get => _masterAccountId;
        set => Set(ref _masterAccountId, value);
    }
    public string PaymentMethod
    {
        get => _paymentMethod;
        set => Set(ref _paymentMethod, value);
    }
    /// <summary>
    /// PaymentPlan is a nullable int while PaymentMethod is a free string; neither is checked
    /// against the other.
    /// </summary>
    public int? PaymentPlan
    {
        get => _paymentPlan;
        set => Set(ref _paymentPlan, value);
    }
    public int? PolicyId
    {
        get => _policyId;
        set => Set(ref _policyId, value);
    }
    public string PolicyNumber
    {
        get => _policyNumber;
        set => Set(ref _policyNumber, value);
    }
    public string PolicySuffix
    {
        get => _policySuffix;
        set => Set(ref _policySuffix, value);
    }
    public string CustomerGroup
    {
        get => _customerGroup;
        set => Set(ref _customerGroup, value);
    }
    public string Product
    {
        get => _product;
        set => Set(ref _product, value);
    }
    public string ProductVersion
    {
        get => _productVersion;
        set => Set(ref _productVersion, value);
    }
    public int? QuoteNumber
    {
        get => _quoteNumber;
        set => Set(ref _quoteNumber, value);
    }
    public string State
    {
        get => _state;
        set => Set(ref _state, value);
    }
    public string SubProduct
    {
        get => _subProduct;
        set => Set(ref _subProduct, value);
    }
    public decimal? AmountDue
    {
        get => _amountDue;
        set => Set(ref _amountDue, value);
    }
    public decimal? RemainingBalance
    {
        get => _remainingBalance;
        set => Set(ref _remainingBalance, value);
    }
    public string PolicyStatus
    {
        get => _policyStatus;
        set => Set(ref _policyStatus, value);
    }
    public int? MaximumEndorsementNumber
    {
        get => _maximumEndorsementNumber;
        set => Set(ref _maximumEndorsementNumber, value);
    }
    public DateTime? MaximumEffectiveDate
    {
        get => _maximumEffectiveDate;
        set => Set(ref _maximumEffectiveDate, value);
    }
    public string SiteName
    {
        get => _siteName;
        set => Set(ref _siteName, value);
    }
    public Channel DistributionChannel
    {
        get => _distributionChannel;
        set => Set(ref _distributionChannel, value);
    }
    /// <summary>
    /// The property name differs from its backing field _isCancelled; renaming either one must keep
    /// the Set call pointed at the right field.
    /// </summary>
    public bool IsPolicyCancelled
    {
        get => _isCancelled;
        set => Set(ref _isCancelled, value);
    }
    public bool IsPolicyLocked
    {
        get => _isLocked;
        set => Set(ref _isLocked, value);
    }
    public string HotListCode
    {
        get => _hotListCode;
        set => Set(ref _hotListCode, value);
    }
    public string PlanCode
    {
        get => _planCode;
        set => Set(ref _planCode, value);
    }
    public string MediaCode
    {
        get => _mediaCode;
        set => Set(ref _mediaCode, value);
    }
    /// <summary>
    /// FirmId and AgentId are nullable ints, so an unassigned firm or agent reads as null.
    /// </summary>
    public int? FirmId
    {
        get => _firmId;
        set => Set(ref _firmId, value);
    }
    public DateTime? BoundDate
    {
        get => _boundDate;
        set => Set(ref _boundDate, value);
    }
    public string Bundling
    {
        get => _bundling;
        set => Set(ref _bundling, value);
    }
    public int Term
    {
        get => _term;
        set => Set(ref _term, value);
    }
    public int? RateManual
    {
        get => _rateManual;
        set => Set(ref _rateManual, value);
    }

    #endregion
}
