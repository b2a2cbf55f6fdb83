using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyleVel.Standard.Models.Extensions;

/// <summary>
/// Provides a set of extension methods for string manipulation.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Converts the source string to an object based on the specified property type.
    /// </summary>
    /// <param name="source">The source string to convert.</param>
    /// <param name="propertyType">The type of the object to convert to.</param>
    /// <returns>The converted object.</returns>
    /// <remarks>
    /// Supported property types include Int16, Int32, Int64, DateTime, Boolean, and String.
    /// If the source string cannot be converted to the specified property type, the default value for that property type is returned.
    /// </remarks>
    public static object ToObject(this string source, Type propertyType)
    {
        // Matches on the simple type name only, so nullable types like int? (Name "Nullable`1")
        // fall through to null.
        return propertyType.Name switch
        {
            "String" => source,
            "Int16" => !short.TryParse(source, out var intValue)
                ? default
                : intValue,
            "Int32" => !int.TryParse(source, out var intValue1)
                ? default
                : intValue1,
            "Int64" => !long.TryParse(source, out var intValue2)
                ? default
                : intValue2,
            "DateTime" => !DateTime.TryParse(source, out var outDate) ? DateTime.MinValue : outDate,
            "Boolean" => bool.TryParse(source, out var outBool) && outBool,
            _ => null
        };
    }

    /// <summary>
    /// Determines whether the string is composed solely of zeros.
    /// </summary>
    /// <param name="value">The string to check.</param>
    /// <returns>True if the string is composed solely of zeros; otherwise, false.</returns>
    public static bool IsAllZeros(this string value)
    {
        // An empty string matches and returns true; a null value throws from Regex.
        return Regex.IsMatch(value, "^0*$");
    }

    /// <summary>
    /// Determines whether the string value is found in the given list of strings.
    /// </summary>
    /// <param name="value">The string value to check.</param>
    /// <param name="list">The list of strings to search in.</param>
    /// <returns>True if the string value is found in the list; otherwise, false.</returns>
    public static bool IsFoundIn(this string value, params string[] list)
    {
        // Comparison is ordinal and case-sensitive; a null value matches a null entry in the list.
        return list.Contains(value);
    }

    /// <summary>
    /// Determines whether the text contains the specified value, ignoring case sensitivity.
    /// </summary>
    /// <param name="text">The text to search within.</param>
    /// <param name="value">The value to search for.</param>
    /// <returns>True if the text contains the specified value, false otherwise.</returns>
    public static bool ContainsIgnoreCase(this string text, string value)
    {
        // A null, empty or whitespace search value always returns false; a null text throws when
        // the value is non-blank.
        return !string.IsNullOrWhiteSpace(value) && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// Checks if the given string starts with any of the specified values, ignoring case sensitivity.
    /// </summary>
    /// <param name="text">The input string to check.</param>
    /// <param name="values">An array of strings to compare against the beginning of the input string.</param>
    /// <returns>True if the input string starts with any of the specified values; otherwise, false.</returns>
    public static bool StartsWithIgnoreCase(this string text, params string[] values)
    {
        // A null text is treated as empty, so it only matches an empty prefix; an empty values
        // array returns false.
        return values.Any(value => (text ?? "").StartsWith(value, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Checks if the input string is null or empty.
    /// </summary>
    /// <param name="value">The string value to check.</param>
    /// <returns>True if the string is null or empty; otherwise, false.</returns>
    public static bool IsNullOrEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// Returns a value indicating whether the provided string value is not null or empty.
    /// </summary>
    /// <param name="value">The string value to check.</param>
    /// <returns>True if the string value is not null or empty; otherwise, false.</returns>
    public static bool IsNotNullOrEmpty(this string value)
    {
        return !string.IsNullOrEmpty(value);
    }
        
    /// <summary>
    /// Determines whether the provided string is null or consists only of white-space characters.
    /// </summary>
    /// <param name="value">The string to be checked.</param>
    /// <returns>True if the string is null or consists only of white-space characters; otherwise, false.</returns>
    public static bool IsNullOrWhiteSpace(this string value)
    {
        return string.IsNullOrWhiteSpace(value);
    }

    /// <summary>
    /// Check if the given string is not empty or null, and is not composed only of whitespace characters.
    /// </summary>
    /// <param name="value">The string to be checked.</param>
    /// <returns>True if the string is not empty or null, and is not composed only of whitespace characters; otherwise, false.</returns>
    public static bool IsNotNullOrWhiteSpace(this string value)
    {
        return !string.IsNullOrWhiteSpace(value);
    }

    /// <summary>
    /// Computes the Levenshtein distance between two strings - used to measure the minimum number of single-character edits (insertions, deletions, or substitutions) required to transform one string into another.
    /// </summary>
    /// <param name="s">The first string.</param>
    /// <param name="t">The second string.</param>
    /// <returns>The Levenshtein distance between the two strings.</returns>
    public static int ComputeLevenshteinDistance(this string s, string t)
    {
        // Throws if either string is null. Example: "kitten" to "sitting" gives 3.
        var n = s.Length;
        var m = t.Length;
        // The table is allocated before the empty-string shortcuts, so those paths still pay for
        // it.
        var d = new int[n + 1, m + 1];

        // With one string empty, the distance is the length of the other.
        if (n == 0)
        {
            return m;
        }

        if (m == 0)
        {
            return n;
        }

        // The first column holds the cost of deleting the first i characters of s.
        for (var i = 0; i <= n; d[i, 0] = i++)
        {
        }

        // The first row holds the cost of inserting the first j characters of t.
        for (var j = 0; j <= m; d[0, j] = j++)
        {
        }

        for (var i = 1; i <= n; i++)
        {
            for (var j = 1; j <= m; j++)
            {
                var cost = t[j - 1] == s[i - 1] ? 0 : 1;
                // Takes the cheapest of a deletion, an insertion, or a substitution (free when the
                // characters match).
                d[i, j] = Math.Min(
                    Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                    d[i - 1, j - 1] + cost);
            }
        }

        return d[n, m];
    }
}
