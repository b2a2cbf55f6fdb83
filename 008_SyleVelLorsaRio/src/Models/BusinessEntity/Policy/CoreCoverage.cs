/*
 * Holds one coverage line as plain state: codes, names, limit and deductible text, unit details,
 * an effective date and a removed flag. It does no calculation. Each property setter hands the new
 * value and its backing field to the inherited Set helper, so every write goes through
 * ChangeTrackingRoot rather than straight to a field.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class CoreCoverage : ChangeTrackingRoot
{
    #region Fields

    string _printDisplay;
    string _coverageCode;
    string _limit;
    string _coverageName;
    /// <summary>
    /// Non-nullable, so a new instance reports 0 until a unit number is assigned.
    /// </summary>
    int _unitNumber;
    string _unitType;
    string _coverageCategory;
    DateTime? _effectiveDate;
    /// <summary>
    /// Nullable, so it has three states: null when never set, plus true and false.
    /// </summary>
    bool? _isRemoved;
    string _deductibleAmount;
    string _deductibleDisplay;

    #endregion

    #region Constructors

    public CoreCoverage()
    {
    }
    /// <summary>
    /// Passes both flags unchanged to ChangeTrackingRoot; the parameterless constructor relies on
    /// the base's own parameterless constructor instead.
    /// </summary>
    public CoreCoverage(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {      
    }

    #endregion

    #region Properties
    public string PrintDisplay
    { 
        get => _printDisplay; 
        set => Set(ref _printDisplay, value); 
    }
    public string CoverageCode
    { 
        get => _coverageCode; 
        set => Set(ref _coverageCode, value); 
    }
    /// <summary>
    /// Limit is text, not a number, so no arithmetic or range check is applied here.
    /// </summary>
    public string Limit
    { 
        get => _limit; 
        set => Set(ref _limit, value); 
    }
    public string CoverageName
    { 
        get => _coverageName; 
        set => Set(ref _coverageName, value); 
    }
    public DateTime? EffectiveDate
    { 
        get => _effectiveDate; 
        set => Set(ref _effectiveDate, value); 
    }
    public string UnitType
    { 
        get => _unitType; 
        set => Set(ref _unitType, value); 
    }
    public int UnitNumber
    { 
        get => _unitNumber;
        set => Set(ref _unitNumber, value);
    }
    public string CoverageCategory
    { 
        get => _coverageCategory; 
        set => Set(ref _coverageCategory, value); 
    }
    public bool? IsRemoved
    { 
        get => _isRemoved; 
        set => Set(ref _isRemoved, value); 
    }
    public string DeductibleAmount
    { 
        get => _deductibleAmount; 
        set => Set(ref _deductibleAmount, value); 
    }
    public string DeductibleDisplay
    { 
        get => _deductibleDisplay; 
        set => Set(ref _deductibleDisplay, value); 
    }

    #endregion
}
