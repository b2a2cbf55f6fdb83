namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

/// <summary>
/// Each member is a single bit, so values may be combined. For example, New | Licensed is 0x11.
/// </summary>
[Flags]
public enum VehicleAttributesFlag
{
    None = 0x00000000,

    New = 0x00000001,
    Cancelled = 0x00000002,
    Deleted = 0x00000004,
    OwnerInsured = 0x00000008,
    Licensed = 0x00000010,
    Nada = 0x00000020,
    Polk = 0x00000040,
    AntiTheft = 0x00000080,
    AntilockBrakes = 0x00000100,
    /// <summary>
    /// Bits 0x200 through 0x800 are skipped, and MobilityVehicle jumps to 0x1000.
    /// </summary>
    MobilityVehicle = 0x00001000,
    DoubleDeductible = 0x00002000,
    Antique = 0x00004000
}
#region Endorsement Attribute Flags

/// <summary>
/// Default is 0 and NamedInsured is 1. The members after it count on from 2, so their order fixes
/// their numbers.
/// </summary>
public enum EvaluationContextOption
{
    Default = 0,
    NamedInsured = 1, 
    Driver,
    DriverHistory,
    Vehicle,
    Coverages,
    Rate,
    Reports,
    WrapUp,
    Summary,
    Underwriting,
    Billing,
    CoveragesNewRate
}

/// <summary>
/// Explicit numbers keep Add 0, Modify 1 and Remove 2 stable even if the members are reordered.
/// </summary>
public enum EndorsementCoverageAction
{
    /// <summary>
    /// Add a new coverage (or un-delete a deleted coverage)
    /// </summary>
    Add = 0,
    /// <summary>
    /// Modify an existing coverage - modifying a coverage that doesn't exist is the same
    /// as adding a coverage
    /// </summary>
    Modify = 1,
    /// <summary>
    /// Remove an existing coverage.
    /// </summary>
    Remove = 2,
    /// <summary>
    /// Leave the coverage as it is.
    /// </summary>
    None = 3,
}

/// <summary>
/// Policy is 0, so an unset level reads as policy-wide.
/// </summary>
public enum EndorsementCoverageLevel
{
    /// <summary>
    /// Apply this endorsement to the policy.
    /// </summary>
    Policy = 0,
    
    /// <summary>
    /// Apply this endorsement to a particular vehicle on the policy.
    /// </summary>
    Vehicle = 1
}

/// <summary>
/// Status bits share the values 1, 2 and 4 with the other attribute flag enums.
/// </summary>
[Flags]
public enum CoverageAttributesFlag
{
    None = 0x00000000,
    New = 0x00000001,
    Cancelled = 0x00000002,
    Deleted = 0x00000004
}

/// <summary>
/// Marital, relationship, role and driving-status groups each take their own bits. Composite
/// members near the end are unions of those bits.
/// </summary>
[Flags]
public enum DriverAttributesFlag
{
    None = 0x00000000,
    New = 0x00000001,
    Cancelled = 0x00000002,
    Deleted = 0x00000004,
    Male = 0x00000008,
    Female = 0x00000010,
    Virtual = 0x00000020,

    /// <summary>
    /// Divorced is 0x200 and is declared out of numeric order. Its bit sits after Separated
    /// (0x100).
    /// </summary>
    Divorced = 0x00000200,

    Single = 0x00000040,
    Married = 0x00000080,
    Separated = 0x00000100,
    Widowed = 0x00000400,

    NamedInsured = 0x00000800,
    Spouse = 0x00001000,
    Parent = 0x00002000,
    Child = 0x00004000,
    Relative = 0x00008000,

    Individual = 0x00010000,
    Owner = 0x00020000,
    Employee = 0x00040000,

    Rated = 0x00080000,
    Listed = 0x00100000,
    Occassional = 0x00200000,

    NonDriver = 0x00400000,
    Excluded = 0x00800000,

    /// <summary>
    /// For example, NamedInsuredSpouse is 0x1000 | 0x800, which is 0x1800. A test with
    /// HasFlag(NamedInsured) is true for every NamedInsured* composite.
    /// </summary>
    NamedInsuredSpouse = Spouse | NamedInsured,
    NamedInsuredParent = Parent | NamedInsured,
    NamedInsuredChild = Child | NamedInsured,
    NamedInsuredRelative = Relative | NamedInsured,

    /// <summary>
    /// For example, EmployeeExcluded is 0x40000 | 0x800000, which is 0x840000.
    /// </summary>
    EmployeeExcluded = Employee | Excluded,
    EmployeeNonDriver = Employee | NonDriver,
    OwnerExcluded = Owner | Excluded,
    OwnerNonDriver = Owner | NonDriver,
    RelativeExcluded = Relative | Excluded,
    RelativeNonDriver = Relative | NonDriver
}

/// <summary>
/// Bits run without gaps from 0x1 to 0x800.
/// </summary>
[Flags]
public enum IncidentAttributesFlag
{
    None = 0x00000000,
    New = 0x00000001,
    Cancelled = 0x00000002,
    Deleted = 0x00000004,
    Pending = 0x00000008,
    Active = 0x00000010,
    Disputed = 0x00000020,
    Waived = 0x00000040,

    Dismissed = 0x00000080,
    Accident = 0x00000100,
    Violation = 0x00000200,
    Informational = 0x00000400,
    Injury = 0x00000800,
}

/// <summary>
/// Answered is 0x8, which lies outside the shared New/Cancelled/Deleted bits.
/// </summary>
[Flags]
public enum QuestionAttributesFlag
{
    None = 0x00000000,
    New = 0x00000001,
    Cancelled = 0x00000002,
    Deleted = 0x00000004,
    Answered = 0x00000008
}

#endregion
