/*
 * Records one discount, as listed in Driver.Discounts: a code, a description and a removed flag,
 * each written through the inherited Set helper.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class Discount : ChangeTrackingRoot
{
    #region Fields

    string _discountCode;
    string _discountDescription;
    /// <summary>
    /// Nullable, so null (never stated) is a third state beside true and false; setting it only
    /// flags the discount and does not take it out of any list.
    /// </summary>
    bool? _isRemoved;

    #endregion

    #region Constructors

    public Discount()
    {
    }
    public Discount(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion

    #region Properties
    public string DiscountCode
    {
        get => _discountCode;
        set => Set(ref _discountCode, value);
    }
    public string DiscountDescription
    {
        get => _discountDescription;
        set => Set(ref _discountDescription, value);
    }
    public bool? IsRemoved
    {
        get => _isRemoved;
        set => Set(ref _isRemoved, value);
    }

    #endregion
}
