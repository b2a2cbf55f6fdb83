/*
 * Holds the pricing figures for one coverage: commission percent, cost, premium amount and
 * pro-rata factor, plus level and type text. Every number is a nullable decimal passed through the
 * inherited Set helper, and none is computed here, so PremiumAmount is not derived from Cost and
 * ProRataFactor.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class Coverage : ChangeTrackingRoot
{
    #region Fields

    decimal? _commissionPercent;
    decimal? _cost;
    string _level;
    decimal? _premiumAmount;
    /// <summary>
    /// Stored as given with no range check; this class applies no pro-rata adjustment to any other
    /// value.
    /// </summary>
    decimal? _proRataFactor;
    string _type;

    #endregion

    #region Constructors

    public Coverage()
    {
    }
    public Coverage(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion


    #region Properties
    public decimal? CommissionPercent
    {
        get => _commissionPercent; 
        set => Set(ref _commissionPercent, value); 
    }
    public decimal? Cost
    {
        get => _cost; 
        set => Set(ref _cost, value); 
    }
    public string Level
    { 
        get => _level; 
        set => Set(ref _level, value); 
    }
    public decimal? PremiumAmount
    { 
        get => _premiumAmount; 
        set => Set(ref _premiumAmount, value); 
    }
    public decimal? ProRataFactor
    { 
        get => _proRataFactor; 
        set => Set(ref _proRataFactor, value); 
    }
    public string Type
    { 
        get => _type; 
        set => Set(ref _type, value); 
    }

    #endregion
}
