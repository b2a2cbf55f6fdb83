/*
 * Defines residence statuses as string-backed ResidenceStatusEnum values, using abbreviations for
 * the owner cases and member names for Rent and Other, with labels read by GetDisplay.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class ResidenceStatus
{
    public static string GetDisplay(ResidenceStatusEnum value)
    {
        // The bool from TryGetValue is discarded, so a code not in the table returns null while
        // Uninitialized returns an empty string; callers can tell the two apart only by null
        // versus empty.
        _ = r_display.TryGetValue(value, out var description);
        return description;
    }

    [DefaultEnumStringValue]
    public static readonly ResidenceStatusEnum Uninitialized = string.Empty;

    /// <summary>
    /// HCO displays as "Home/Condo Owner" and MHO as "Mobile Home Owner" through the table below.
    /// </summary>
    public static readonly ResidenceStatusEnum HomeCondoOwner = "HCO";
    public static readonly ResidenceStatusEnum MobileHomeOwner = "MHO";
    public static readonly ResidenceStatusEnum Rent = nameof(Rent);
    public static readonly ResidenceStatusEnum Other = nameof(Other);

    private static readonly Dictionary<ResidenceStatusEnum, string> r_display = new()
    {
        { Uninitialized, string.Empty },
        { HomeCondoOwner, "Home/Condo Owner" },
        { MobileHomeOwner, "Mobile Home Owner" },
        { Rent, nameof(Rent) },
        { Other, nameof(Other) },
    };
}

public class ResidenceStatusEnum(string value)
    : EnumString(value), IEquatable<ResidenceStatusEnum>, IComparable<ResidenceStatusEnum>
{
    public static implicit operator ResidenceStatusEnum(string value) => new(value);
    public static implicit operator string(ResidenceStatusEnum value) => value?.ToString();
    public bool Equals(ResidenceStatusEnum other) => base.Equals(other);
    public int CompareTo(ResidenceStatusEnum other) => base.CompareTo(other);
}
