/*
 * Defines MapToEnum values whose codes are the signed integer strings "-4" through "4" plus the
 * empty string, with a table that GetDisplay reads.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class MapTo
{
    public static string GetDisplay(MapToEnum value)
    {
        _ = r_descriptions.TryGetValue(value, out var description);
        return description;
    }

    /// <summary>
    /// Unlike the Uninitialized fields of the other types in these files, this one carries no
    /// DefaultEnumStringValue attribute; it is the empty string and displays as empty.
    /// </summary>
    public static readonly MapToEnum Uninitialized = string.Empty;
    public static readonly MapToEnum EAC = "-4";
    public static readonly MapToEnum PIPAEMED = "-3";
    public static readonly MapToEnum PIPOther = "-2";
    public static readonly MapToEnum CurrentCoverage = "-1";
    public static readonly MapToEnum PIPOption0Value = "0";
    public static readonly MapToEnum PIPOption1Value = "1";
    public static readonly MapToEnum PIPOption2Value = "2";
    public static readonly MapToEnum PIPOption3Value = "3";
    public static readonly MapToEnum PIPOption4Value = "4";

    /// <summary>
    /// Each code maps to itself, for example PIPAEMED ("-3") displays as "-3", so GetDisplay here
    /// returns the code string rather than a readable name.
    /// </summary>
    private static readonly Dictionary<MapToEnum, string> r_descriptions = new()
    {
        { EAC, "-4" },
        { PIPAEMED, "-3" },
        { PIPOther, "-2" },
        { CurrentCoverage, "-1" },
        { PIPOption0Value, "0" },
        { PIPOption1Value, "1" },
        { PIPOption2Value, "2" },
        { PIPOption3Value, "3" },
        { PIPOption4Value, "4" },
        { Uninitialized, string.Empty },
    };
}

public class MapToEnum(string value) : EnumString(value), IEquatable<MapToEnum>, IComparable<MapToEnum>
{
    /// <summary>
    /// A string such as "2" converts into a new MapToEnum, so it matches PIPOption2Value only
    /// through EnumString equality, not by reference.
    /// </summary>
    public static implicit operator MapToEnum(string value) => new(value);
    public static implicit operator string(MapToEnum value) => value?.ToString();
    public bool Equals(MapToEnum other) => base.Equals(other);
    public int CompareTo(MapToEnum other) => base.CompareTo(other);
}
