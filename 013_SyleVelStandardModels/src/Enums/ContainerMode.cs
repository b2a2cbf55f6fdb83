/*
 * Holds the container modes as static string-backed ContainerModeEnum instances, each built from a
 * string through the implicit conversion, and GetDisplay maps one to its label through a private
 * lookup table.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class ContainerMode
{
    public static string GetDisplay(ContainerModeEnum value)
    {
        // The found flag is discarded, so a value absent from the table gives null, while a null
        // argument makes the dictionary throw.
        _ = r_descriptions.TryGetValue(value, out var description);
        return description;
    }

    [DefaultEnumStringValue]
    public static readonly ContainerModeEnum Uninitialized = nameof(Uninitialized);
    public static readonly ContainerModeEnum Quote = nameof(Quote);
    public static readonly ContainerModeEnum Policy = nameof(Policy);

    /// <summary>
    /// Declared after the fields it uses, so static initialization in textual order fills them in
    /// before the table is built.
    /// </summary>
    private static readonly Dictionary<ContainerModeEnum, string> r_descriptions = new()
    {
        { Quote, "Quote" },
        { Policy, "Policy" },
        { Uninitialized, nameof(Uninitialized) },
    };
}

public class ContainerModeEnum(string value)
    : EnumString(value), IEquatable<ContainerModeEnum>, IComparable<ContainerModeEnum>
{
    public static implicit operator ContainerModeEnum(string value) => new(value);
    public static implicit operator string(ContainerModeEnum value) => value?.ToString();
    public bool Equals(ContainerModeEnum other) => base.Equals(other);
    public int CompareTo(ContainerModeEnum other) => base.CompareTo(other);
}
