/*
 * Models a three-state flag, true, false or unset, as string-backed OptionalBooleanEnum values
 * built from bool.TrueString, bool.FalseString and the empty string, with conversions to and from
 * bool and Yes/No labels.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class OptionalBoolean
{
    public static string GetDisplay(OptionalBooleanEnum value)
    {
        _ = r_descriptions.TryGetValue(value, out var description);
        return description;
    }

    public static readonly OptionalBooleanEnum True = bool.TrueString;
    public static readonly OptionalBooleanEnum False = bool.FalseString;

    [DefaultEnumStringValue]
    public static readonly OptionalBooleanEnum Uninitialized = string.Empty;

    private static readonly Dictionary<OptionalBooleanEnum, string> r_descriptions = new()
    {
        { True, "Yes" },
        { False, "No" },
        { Uninitialized, nameof(Uninitialized) },
    };
}

public class OptionalBooleanEnum(string value)
    : EnumString(value), IEquatable<OptionalBooleanEnum>, IComparable<OptionalBooleanEnum>
{
    /// <summary>
    /// bool.ToString gives "True" or "False", the same strings as the True and False fields.
    /// </summary>
    public static implicit operator OptionalBooleanEnum(bool value) => (OptionalBooleanEnum)value.ToString();
    public static implicit operator OptionalBooleanEnum(string value) => new(value);
    public static implicit operator string(OptionalBooleanEnum value) => value?.ToString();
    /// <summary>
    /// bool.TryParse ignores case and surrounding whitespace and fails on null or empty text, so
    /// Uninitialized, a null reference and any unparseable text all convert to false.
    /// </summary>
    public static implicit operator bool(OptionalBooleanEnum value) => bool.TryParse(value, out var @bool) && @bool;
    public bool Equals(OptionalBooleanEnum other) => base.Equals(other);
    public int CompareTo(OptionalBooleanEnum other) => base.CompareTo(other);
}
