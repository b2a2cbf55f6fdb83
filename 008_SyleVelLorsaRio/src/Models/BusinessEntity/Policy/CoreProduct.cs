/*
 * Stores a full product record for a quote or policy: links to related records by id, producer and
 * agent details, import details, lifecycle dates, renewal and rewrite references, and total cost
 * and premium. Every field is nullable or a reference type, so a newly built instance reports null
 * for every property until something assigns it. Setters hand each value to the inherited Set
 * helper and hold no other logic, so no property is derived from another and nothing is validated
 * or range-checked. Unlike CoreDetails, DistributionChannel here is a string and the term is a
 * nullable month count.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class CoreProduct : ChangeTrackingRoot
{
    #region Fields

    int? _producerId;
    int? _quoteId;
    int? _policyId;
    int? _stateRatingId;
    int? _importPolicyId;
    int? _inputById;
    int? _firmId;
    int? _agentId;
    /// <summary>
    /// BookRoleId and BookRollId are two distinct fields with their own properties; assigning one
    /// leaves the other unchanged.
    /// </summary>
    int? _bookRoleId;
    int? _bookRollId;
    /// <summary>
    /// The CopyOf, RenewalOf and RewriteOf id fields are independent of CopyOfQuoteNumber and
    /// RewriteOfQuoteNumber; setting one never fills in its counterpart.
    /// </summary>
    int? _copyOfPolicyId;
    int? _paymentPlanId;
    int? _renewalOfPolicyId;
    int? _rewriteOfPolicyId;
    int? _agentGroup;
    /// <summary>
    /// Dates are nullable DateTime values with no ordering enforced, so ApplicationDate,
    /// EffectiveDate, ExpiredDate and CanceledDate may be set in any combination or order.
    /// </summary>
    DateTime? _applicationDate;

    string _bundling;
    DateTime? _canceledDate;
    int? _copyOfQuoteNumber;
    DateTime? _createdDate;
    int? _desiredDraftDay;
    /// <summary>
    /// Kept as a string here, while CoreDetails.DistributionChannel is the Channel enum; moving a
    /// value between the two needs an explicit conversion.
    /// </summary>
    string _distributionChannel;
    DateTime? _effectiveDate;
    int? _employeeNumber;
    DateTime? _equityDate;
    /// <summary>
    /// Backs the ESignatureSelected property; as a nullable bool it keeps never-answered (null)
    /// apart from an explicit false.
    /// </summary>
    bool? _esignatureSelected;
    DateTime? _expiredDate;
    int? _importBatch;
    DateTime? _importedDate;
    string _importSource;
    bool? _isMultiPolicy;
    string _mediaCode;
    DateTime? _originalEffectiveDate;
    string _planCode;
    string _policyNumber;
    string _policySuffix;
    string _policyStatus;
    string _productType;
    string _productVersion;
    int? _rateManual;
    DateTime? _ratingDate;
    /// <summary>
    /// RenewalOfPolicy and RenewalOfPolicySuffix are strings stored apart from RenewalOfPolicyId,
    /// in the same way that PolicyNumber and PolicySuffix sit beside PolicyId.
    /// </summary>
    string _renewalOfPolicy;
    string _renewalOfPolicySuffix;
    int? _rewriteOfQuoteNumber;

    string _state;
    string _subProduct;
    /// <summary>
    /// A nullable month count, for example 12 for a twelve-month term; no check ties it to
    /// EffectiveDate and ExpiredDate.
    /// </summary>
    int? _termInMonths;
    /// <summary>
    /// TotalCost and TotalPremium are independent nullable decimals; neither is summed from the
    /// other or from coverage records.
    /// </summary>
    decimal? _totalCost;
    decimal? _totalPremium;


    #endregion

    #region Constructors

    public CoreProduct()
    {
    }

    /// <summary>
    /// Passes both change-tracking flags unchanged to ChangeTrackingRoot; the parameterless
    /// constructor above uses the base's parameterless constructor.
    /// </summary>
    public CoreProduct(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion

    #region Properties

    public int? ProducerId
    {
        get => _producerId;
        set => Set(ref _producerId, value);
    }
    public int? QuoteId
    {
        get => _quoteId;
        set => Set(ref _quoteId, value);
    }
    public int? PolicyId
    {
        get => _policyId;
        set => Set(ref _policyId, value);
    }
    public int? StateRatingId
    {
        get => _stateRatingId;
        set => Set(ref _stateRatingId, value);
    }
    public int? ImportPolicyId
    {
        get => _importPolicyId;
        set => Set(ref _importPolicyId, value);
    }
    public int? InputById
    {
        get => _inputById;
        set => Set(ref _inputById, value);
    }
    public int? FirmId
    {
        get => _firmId;
        set => Set(ref _firmId, value);
    }
    public int? AgentId
    {
        get => _agentId;
        set => Set(ref _agentId, value);
    }
    public int? BookRoleId
    {
        get => _bookRoleId;
        set => Set(ref _bookRoleId, value);
    }
    public int? BookRollId
    {
        get => _bookRollId;
        set => Set(ref _bookRollId, value);
    }
    public int? CopyOfPolicyId
    {
        get => _copyOfPolicyId;
        set => Set(ref _copyOfPolicyId, value);
    }
    public int? PaymentPlanId
    {
        get => _paymentPlanId;
        set => Set(ref _paymentPlanId, value);
    }
    public int? RenewalOfPolicyId
    {
        get => _renewalOfPolicyId;
        set => Set(ref _renewalOfPolicyId, value);
    }
    public int? RewriteOfPolicyId
    {
        get => _rewriteOfPolicyId;
        set => Set(ref _rewriteOfPolicyId, value);
    }
    public int? AgentGroup
    {
        get => _agentGroup;
        set => Set(ref _agentGroup, value);
    }
    public DateTime? ApplicationDate
    {
        get => _applicationDate;
        set => Set(ref _applicationDate, value);
    }
    public string Bundling
    {
        get => _bundling;
        set => Set(ref _bundling, value);
    }
    public DateTime? CanceledDate
    {
        get => _canceledDate;
        set => Set(ref _canceledDate, value);
    }
    public int? CopyOfQuoteNumber
    {
        get => _copyOfQuoteNumber;
        set => Set(ref _copyOfQuoteNumber, value);
    }
    public DateTime? CreatedDate
    {
        get => _createdDate;
        set => Set(ref _createdDate, value);
    }
    public int? DesiredDraftDay
    {
        get => _desiredDraftDay;
        set => Set(ref _desiredDraftDay, value);
    }
    public string DistributionChannel
    {
        get => _distributionChannel;
        set => Set(ref _distributionChannel, value);
    }
    public DateTime? EffectiveDate
    {
        get => _effectiveDate;
        set => Set(ref _effectiveDate, value);
    }
    public int? EmployeeNumber
    {
        get => _employeeNumber;
        set => Set(ref _employeeNumber, value);
    }
    public DateTime? EquityDate
    {
        get => _equityDate;
        set => Set(ref _equityDate, value);
    }
    /// <summary>
    /// The property capitalises the S in ESignatureSelected while its field is _esignatureSelected;
    /// the Set call must keep referencing that field.
    /// </summary>
    public bool? ESignatureSelected
    {
        get => _esignatureSelected;
        set => Set(ref _esignatureSelected, value);
    }
    public DateTime? ExpiredDate
    {
        get => _expiredDate;
        set => Set(ref _expiredDate, value);
    }
    /// <summary>
    /// ImportBatch, ImportedDate, ImportSource and ImportPolicyId are stored independently; none is
    /// filled in when another is set.
    /// </summary>
    public int? ImportBatch
    {
        get => _importBatch;
        set => Set(ref _importBatch, value);
    }
    public DateTime? ImportedDate
    {
        get => _importedDate;
        set => Set(ref _importedDate, value);
    }
    public string ImportSource
    {
        get => _importSource;
        set => Set(ref _importSource, value);
    }
    public bool? IsMultiPolicy
    {
        get => _isMultiPolicy;
        set => Set(ref _isMultiPolicy, value);
    }
    public string MediaCode
    {
        get => _mediaCode;
        set => Set(ref _mediaCode, value);
    }
    public DateTime? OriginalEffectiveDate
    {
        get => _originalEffectiveDate;
        set => Set(ref _originalEffectiveDate, value);
    }
    public string PlanCode
    {
        get => _planCode;
        set => Set(ref _planCode, value);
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
    public string PolicyStatus
    {
        get => _policyStatus;
        set => Set(ref _policyStatus, value);
    }
    public string ProductType
    {
        get => _productType;
        set => Set(ref _productType, value);
    }
    public string ProductVersion
    {
        get => _productVersion;
        set => Set(ref _productVersion, value);
    }
    public int? RateManual
    {
        get => _rateManual;
        set => Set(ref _rateManual, value);
    }
    public DateTime? RatingDate
    {
        get => _ratingDate;
        set => Set(ref _ratingDate, value);
    }
    public string RenewalOfPolicy
    {
        get => _renewalOfPolicy;
        set => Set(ref _renewalOfPolicy, value);
    }
    public string RenewalOfPolicySuffix
    {
        get => _renewalOfPolicySuffix;
        set => Set(ref _renewalOfPolicySuffix, value);
    }
    public int? RewriteOfQuoteNumber
    {
        get => _rewriteOfQuoteNumber;
        set => Set(ref _rewriteOfQuoteNumber, value);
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
    public int? TermInMonths
    {
        get => _termInMonths;
        set => Set(ref _termInMonths, value);
    }
    public decimal? TotalCost
    {
        get => _totalCost;
        set => Set(ref _totalCost, value);
    }
    public decimal? TotalPremium
    {
        get => _totalPremium;
        set => Set(ref _totalPremium, value);
    }

    #endregion
}
