using SyleVel.Core.Enums;

namespace SyleVel.Standard.Models.Enums;

public static class BusinessEntity
{
    [DefaultEnumStringValue]
    public static readonly BusinessEntityEnum Uninitialized = string.Empty;

    public static readonly BusinessEntityEnum Corporation = "Corporation";
    public static readonly BusinessEntityEnum Individual = "Individual";
    public static readonly BusinessEntityEnum Partnership = "Partnership";
    /// <summary>
    /// PartnershipSame and PartnershipSeparate are separate stored values from Partnership. Code
    /// that tests for Partnership does not match them.
    /// </summary>
    public static readonly BusinessEntityEnum PartnershipSame = "PartnershipSame";
    public static readonly BusinessEntityEnum PartnershipSeparate = "PartnershipSeparate";

    /// <summary>
    /// Every public value, Uninitialized included, needs an entry here. Otherwise GetDisplay
    /// returns null for it.
    /// </summary>
    private static readonly Dictionary<BusinessEntityEnum, string?> r_descriptions = new()
        {
            { Corporation, "Corporation" },
            { Individual, "Individual" },
            { Partnership, "Partnership" },
            { PartnershipSame, "Partnership Same" },
            { PartnershipSeparate, "Partnership Separate" },
            { Uninitialized, "Uninitialized" },
        };

    /// <summary>
    /// The result is nullable because TryGetValue leaves description null when the key is absent.
    /// </summary>
    public static string? GetDisplay(BusinessEntityEnum value)
    {
        r_descriptions.TryGetValue(value, out string? description);
        return description;
    }
}

/// <summary>
/// An "enum" (really a reference type in disguise) used solely for type-safe comparisons.
/// </summary>
/// <remarks>
/// Declared with implicit conversions from and to string to allow for convenient default declaration and usage.
/// The CompareTo method was implemented to allow this class to be used in sorted lists.
/// </remarks>
public class BusinessEntityEnum
    : EnumString, IEquatable<BusinessEntityEnum>, IComparable<BusinessEntityEnum>
{
    public BusinessEntityEnum(string value)
        : base(value)
    { }

    /// <summary>
    /// Any string converts implicitly, so a typo compiles and only shows up as a null display
    /// label.
    /// </summary>
    public static implicit operator BusinessEntityEnum(string value) => new(value);
    public static implicit operator string(BusinessEntityEnum value) => value?.ToString();

    public bool Equals(BusinessEntityEnum other) => base.Equals(other);
    public int CompareTo(BusinessEntityEnum other) => base.CompareTo(other);
}
