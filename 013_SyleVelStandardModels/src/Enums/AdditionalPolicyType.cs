using SyleVel.Core.Enums;

namespace SyleVel.Standard.Models.Enums;

public static class AdditionalPolicyType
{
    [DefaultEnumStringValue]
    public static readonly AdditionalPolicyTypeEnum Uninitialized = "FALSE";

    public static readonly AdditionalPolicyTypeEnum BOP = "BOP";
    public static readonly AdditionalPolicyTypeEnum GL = "GL";
    /// <summary>
    /// The stored value contains a space, so it must match persisted data exactly, character for
    /// character.
    /// </summary>
    public static readonly AdditionalPolicyTypeEnum WorkComp = "Work Comp";
    public static readonly AdditionalPolicyTypeEnum Other = "Other";

    private static readonly Dictionary<AdditionalPolicyTypeEnum, string?> r_descriptions = new()
        {
            { BOP, "BOP" },
            { GL, "GL" },
            { WorkComp, "Work Comp" },
            { Other, "Other" },
            { Uninitialized, "No" },
        };

    /// <summary>
    /// Lookup uses the key equality inherited from EnumString. Unlisted values, including ones
    /// built from arbitrary strings, produce null.
    /// </summary>
    public static string? GetDisplay(AdditionalPolicyTypeEnum value)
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
public class AdditionalPolicyTypeEnum
    : EnumString, IEquatable<AdditionalPolicyTypeEnum>, IComparable<AdditionalPolicyTypeEnum>
{
    public AdditionalPolicyTypeEnum(string value)
        : base(value)
    { }

    public static implicit operator AdditionalPolicyTypeEnum(string value) => new(value);
    /// <summary>
    /// A null value yields a null string, so callers comparing against strings must allow for null.
    /// </summary>
    public static implicit operator string(AdditionalPolicyTypeEnum value) => value?.ToString();

    public bool Equals(AdditionalPolicyTypeEnum other) => base.Equals(other);
    public int CompareTo(AdditionalPolicyTypeEnum other) => base.CompareTo(other);
}
