using SyleVel.Core.Enums;

namespace SyleVel.Standard.Models.Enums;

public static class PolicyCoverageLevel
{
    /// <summary>
    /// Marked as the default, so a coverage level that was never set reads "Uninitialized" in
    /// display.
    /// </summary>
    [DefaultEnumStringValue]
    public static readonly PolicyCoverageLevelEnum Uninitialized = string.Empty;

    public static readonly PolicyCoverageLevelEnum AnyAuto = "AnyAuto";
    public static readonly PolicyCoverageLevelEnum OwnedAuto = "OwnedAuto";
    public static readonly PolicyCoverageLevelEnum ScheduledAuto = "ScheduledAuto";

    /// <summary>
    /// Labels add spaces to the stored identifiers. The keys themselves stay unspaced, for example
    /// AnyAuto is shown as "Any Auto".
    /// </summary>
    private static readonly Dictionary<PolicyCoverageLevelEnum, string?> r_descriptions = new()
        {
            { AnyAuto, "Any Auto" },
            { OwnedAuto, "Owned Auto" },
            { ScheduledAuto, "Scheduled Auto" },
            { Uninitialized, "Uninitialized" },
        };

    /// <summary>
    /// Returns null for unknown values rather than falling back to the raw stored string.
    /// </summary>
    public static string? GetDisplay(PolicyCoverageLevelEnum value)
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
public class PolicyCoverageLevelEnum
    : EnumString, IEquatable<PolicyCoverageLevelEnum>, IComparable<PolicyCoverageLevelEnum>
{
    public PolicyCoverageLevelEnum(string value)
        : base(value)
    { }

    public static implicit operator PolicyCoverageLevelEnum(string value) => new(value);
    /// <summary>
    /// Null converts to null, so a missing coverage level survives a round trip through string as
    /// null.
    /// </summary>
    public static implicit operator string(PolicyCoverageLevelEnum value) => value?.ToString();

    public bool Equals(PolicyCoverageLevelEnum other) => base.Equals(other);
    public int CompareTo(PolicyCoverageLevelEnum other) => base.CompareTo(other);
}
