using SyleVel.Core.Enums;

namespace SyleVel.Standard.Models.Enums;

/// <summary>
/// Each public field is one allowed value. Any other string still converts implicitly to
/// CarrierTypeEnum, but it has no entry in the display table.
/// </summary>
public static class CarrierType
{
    [DefaultEnumStringValue]
    public static readonly CarrierTypeEnum Uninitialized = string.Empty;

    public static readonly CarrierTypeEnum AdditionalCarrier = "AdditionalCarrier";
    public static readonly CarrierTypeEnum WorkersComp = "WorkersComp";

    private static readonly Dictionary<CarrierTypeEnum, string?> r_descriptions = new()
        {
            { AdditionalCarrier, "Additional Carrier" },
            { WorkersComp, "Workers Compensation" },
            { Uninitialized, "Uninitialized" },
        };

    /// <summary>
    /// Returns null for any value missing from r_descriptions, so callers must handle a null label.
    /// </summary>
    public static string? GetDisplay(CarrierTypeEnum value)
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
public class CarrierTypeEnum
    : EnumString, IEquatable<CarrierTypeEnum>, IComparable<CarrierTypeEnum>
{
    public CarrierTypeEnum(string value)
        : base(value)
    { }

    public static implicit operator CarrierTypeEnum(string value) => new(value);
    /// <summary>
    /// A null CarrierTypeEnum converts to a null string instead of throwing.
    /// </summary>
    public static implicit operator string(CarrierTypeEnum value) => value?.ToString();

    public bool Equals(CarrierTypeEnum other) => base.Equals(other);
    public int CompareTo(CarrierTypeEnum other) => base.CompareTo(other);
}
