/*
 * Holds a garaging address as six strings: street, second line, city, county, state and ZIP code,
 * each written through the inherited Set helper.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class GaragingAddress : ChangeTrackingRoot
{
    #region Fields

    string _address;
    string _secondaryAddress;
    string _city;
    string _county;
    string _state;
    /// <summary>
    /// Kept as text with no format check, so leading zeros survive and both five-digit and longer
    /// forms are accepted as given.
    /// </summary>
    string _zipCode;
    #endregion

    #region Constructors

    public GaragingAddress()
    {
    }

    public GaragingAddress(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion

    #region Properties
    public string Address
    {
        get => _address;
        set => Set(ref _address, value);
    }
    public string SecondaryAddress
    {
        get => _secondaryAddress;
        set => Set(ref _secondaryAddress, value);
    }
    public string City
    {
        get => _city;
        set => Set(ref _city, value);
    }
    public string County
    {
        get => _county;
        set => Set(ref _county, value);
    }
    /// <summary>
    /// A free string; this class does not check it against any list of state codes.
    /// </summary>
    public string State
    {
        get => _state;
        set => Set(ref _state, value);
    }
    public string ZipCode
    {
        get => _zipCode;
        set => Set(ref _zipCode, value);
    }
    #endregion
}
