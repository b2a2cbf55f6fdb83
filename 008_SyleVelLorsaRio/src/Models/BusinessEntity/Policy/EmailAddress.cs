/*
 * Holds one email entry with its type, address text, owning unit, active flag, ids and priority,
 * each written through the inherited Set helper; Driver keeps one of these as its EmailAddress.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class EmailAddress : ChangeTrackingRoot
{
    #region Fields

    string _emailType;
    /// <summary>
    /// Backs the Email property rather than a property named EmailAddress, since a member cannot
    /// share its enclosing class's name.
    /// </summary>
    string _emailAddress;
    string _unitType;
    /// <summary>
    /// A plain bool, so a new entry is inactive (false) until IsActive is set.
    /// </summary>
    bool _isActive;
    int? _unitId;
    int? _emailId;
    int? _priority;
    #endregion

    #region Constructors

    public EmailAddress()
    {
    }

    public EmailAddress(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion

    #region Properties
    public string EmailType
    {
        get => _emailType;
        set => Set(ref _emailType, value);
    }
    public string Email
    {
        get => _emailAddress;
        set => Set(ref _emailAddress, value);
    }
    public string UnitType
    {
        get => _unitType;
        set => Set(ref _unitType, value);
    }
    public bool IsActive
    {
        get => _isActive;
        set => Set(ref _isActive, value);
    }
    public int? UnitId
    {
        get => _unitId;
        set => Set(ref _unitId, value);
    }
    public int? EmailId
    {
        get => _emailId;
        set => Set(ref _emailId, value);
    }
    public int? Priority
    {
        get => _priority;
        set => Set(ref _priority, value);
    }
    #endregion
}
