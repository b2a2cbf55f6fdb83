/*
 * Holds one driver on a policy: name parts, licence details, demographic codes, status and type,
 * age and violation points, plus a linked email address and a list of discounts. Scalar properties
 * write through the inherited Set helper. The two object-valued properties, EmailAddress and
 * Discounts, use SetDirty instead, so they follow a different base-class path.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy;

public class Driver : ChangeTrackingRoot
{
    #region Fields

    string _firstName;
    string _middleName;
    string _lastName;

    int? _endorsementNumber;
    string _transactionCode;
    int? _driverNumber;
    DateTime? _birthDate;
    string _driverLicenseState;
    string _driverLicenseNumber;
    string _gender;
    string _relationship;
    string _maritalStatus;
    string _driverStatus;
    string _driverType;
    /// <summary>
    /// Stored separately from BirthDate; nothing here recomputes the age when the birth date
    /// changes.
    /// </summary>
    int? _ageInYears;
    int? _violationPoints;
    EmailAddress _emailAddress;
    /// <summary>
    /// Starts null because it has no initializer, so callers must assign a list before adding
    /// discounts to it.
    /// </summary>
    List<Discount> _discounts;
    /// <summary>
    /// Non-nullable, so a new driver reports 0 until a key is assigned.
    /// </summary>
    int _personKey;
    #endregion

    #region Constructors

    public Driver()
    {
    }

    public Driver(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
    {
    }

    #endregion

    #region Properties
    public string FirstName
    {
        get => _firstName;
        set => Set(ref _firstName, value);
    }
    public string MiddleName
    {
        get => _middleName;
        set => Set(ref _middleName, value);
    }
    public string LastName
    {
        get => _lastName;
        set => Set(ref _lastName, value);
    }
    public int? EndorsementNumber
    {
        get => _endorsementNumber;
        set => Set(ref _endorsementNumber, value);
    }
    public string TransactionCode
    {
        get => _transactionCode;
        set => Set(ref _transactionCode, value);
    }
    public int? DriverNumber
    {
        get => _driverNumber;
        set => Set(ref _driverNumber, value);
    }
    public DateTime? BirthDate
    {
        get => _birthDate;
        set => Set(ref _birthDate, value);
    }
    public string DriverLicenseState
    {
        get => _driverLicenseState;
        set => Set(ref _driverLicenseState, value);
    }
    public string DriverLicenseNumber
    {
        get => _driverLicenseNumber;
        set => Set(ref _driverLicenseNumber, value);
    }
    public string Gender
    {
        get => _gender;
        set => Set(ref _gender, value);
    }
    public string Relationship
    {
        get => _relationship;
        set => Set(ref _relationship, value);
    }
    public string MaritalStatus
    {
        get => _maritalStatus;
        set => Set(ref _maritalStatus, value);
    }
    public string DriverStatus
    {
        get => _driverStatus;
        set => Set(ref _driverStatus, value);
    }
    public string DriverType
    {
        get => _driverType;
        set => Set(ref _driverType, value);
    }
    public int? AgeInYears
    {
        get => _ageInYears;
        set => Set(ref _ageInYears, value);
    }
    public int? ViolationPoints
    {
        get => _violationPoints;
        set => Set(ref _violationPoints, value);
    }
    /// <summary>
    /// SetDirty runs only when a different EmailAddress is assigned; edits to the current object's
    /// properties go through that object's own setters instead.
    /// </summary>
    public EmailAddress EmailAddress
    {
        get => _emailAddress;
        set => SetDirty(ref _emailAddress, value);
    }
    /// <summary>
    /// SetDirty runs only when the list reference is replaced; Add or Remove on the existing list
    /// goes straight to List&lt;T&gt; and never reaches this setter.
    /// </summary>
    public List<Discount> Discounts
    {
        get => _discounts;
        set => SetDirty(ref _discounts, value);
    }
    public int PersonKey
    {
        get => _personKey;
        set => Set(ref _personKey, value);
    }
    #endregion
}
