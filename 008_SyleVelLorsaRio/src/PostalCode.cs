namespace SyleVel.LorsaRio;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using SyleVel.LorsaRio.Internal;

/// <summary>
/// Custom type that represents a Postal Code.
/// </summary>
[TypeConverter(typeof(PostalCodeTypeConverter))]
public class PostalCode : IEquatable<PostalCode>
{
    /// <summary>
    /// Blank field or default.
    /// </summary>
    public static readonly PostalCode Empty = new PostalCode("00000", "0000");

    /// <summary>
    /// Always two entries: index 0 is the primary code and index 1 the extension, which may be
    /// empty or null.
    /// </summary>
    private readonly string[] _Code;

    /// <summary>
    /// Gets the primary 5 digits of the postal code.
    /// </summary>
    public string Primary => _Code[0];

    /// <summary>
    /// Gets the extension (last four digits) of the postal code (if applicable).
    /// </summary>
    public string Extension => _Code[1];

    /// <summary>
    /// Converts a string value to a postal code value.
    /// </summary>
    /// <param name="source">String value.</param>
    public static implicit operator PostalCode(string source) => Parse(source);

    /// <summary>
    /// Converts the postal code to its string value.
    /// </summary>
    /// <param name="source">Postal code value.</param>
    public static implicit operator string(PostalCode source) => source.ToString();

    /// <summary>
    /// Two Postal Code values are equal if they are case-insensitively identical.
    /// </summary>
    /// <param name="left">Address on left side of comparison.</param>
    /// <param name="right">Address on right side of comparison.</param>
    public static bool operator ==(PostalCode left, PostalCode right)
    {
        // Reference check first so two nulls compare equal.
        if (ReferenceEquals(left, right))
        {
            return true;
        }

        if (left is null || right is null)
        {
            return false;
        }

        return left.Equals(right);
    }

    /// <summary>
    /// Two Postal Code values are not equal if any of their members differ.
    /// </summary>
    /// <param name="left">Address on left side of comparison.</param>
    /// <param name="right">Address on right side of comparison.</param>
    public static bool operator !=(PostalCode left, PostalCode right) => !(left == right);

    /// <summary>
    /// Checks if a postal code is set to the default empty value.
    /// </summary>
    /// <param name="value">Postal code value to check.</param>
    public static bool IsNullOrEmpty(PostalCode value) => value is null || Empty.Equals(value);

    /// <summary>
    /// Attempts to parse a string value into a postal code value.
    /// </summary>
    /// <param name="value">Source postal code value.</param>
    public static PostalCode Parse(string value)
    {
        // Null and empty input both throw ArgumentNullException, so no string ever parses to
        // Empty.
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentNullException(nameof(value));
        }

        // Routes through the type converter so parsing and ToString share one format.
        return (PostalCode)TypeDescriptor.GetConverter(typeof(PostalCode)).ConvertFromString(value);
    }

    /// <summary>
    /// Attempts to parse a string value into a postal code value.
    /// </summary>
    /// <param name="value">Source postal code value.</param>
    /// <param name="postalCode">Postal code to write to.</param>
    public static bool TryParse(string value, out PostalCode postalCode)
    {
        try
        {
            postalCode = Parse(value);
            return true;
        }
        catch
        {
            // Failure yields Empty ("00000-0000") rather than null.
            postalCode = Empty;
            return false;
        }
    }

    /// <summary>
    /// Determines if two postal code values are identical.
    /// </summary>
    /// <param name="obj">Object to compare.</param>
    public override bool Equals(object obj) => Equals(obj as PostalCode);

    /// <summary>
    /// Hash code derived from the same parts that equality compares.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Primary, Extension);

    /// <summary>
    /// Determines if two postal code values are identical.
    /// </summary>
    /// <param name="other">Other postal code value.</param>
    public bool Equals(PostalCode other)
    {
        // This == calls the overloaded operator, which returns false for exactly one null and
        // never calls back here for null.
        if (other == null)
        {
            return false;
        }

        // Ordinal, case-sensitive comparison of both parts; a null extension and an empty one
        // compare unequal.
        return other.Primary == this.Primary && other.Extension == this.Extension;
    }

    /// <summary>
    /// Returns the postal code value as equivalently formatted as an input from the TypeConverter class.
    /// </summary>
    public override string ToString()
    {
        // Without an extension only the five-digit primary is written, e.g. "12345"; with one,
        // "12345-6789".
        if (string.IsNullOrEmpty(Extension))
        {
            return Primary.ToString();
        }

        return string.Join("-", _Code);
    }

    /// <summary>
    /// Privately construct a new instance of a PostalCode value.
    /// </summary>
    /// <param name="primary">Primary five digits of a postal code.</param>
    /// <param name="extension">Extended four digits (if given) to a postal code.</param>
    private PostalCode(string primary, string extension)
    {
        _Code = new string[] { primary, extension };
    }

    internal class PostalCodeTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) { return true; }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string)) { return true; }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string input)
            {
                var match = Regex.Match(input, RegExPattern.PostalCode);

                if (match.Success)
                {
                    // When the extension group does not match, its Value is an empty string, so
                    // the extension is empty rather than null.
                    return new PostalCode(match.Groups["primary"].Value, match.Groups["extension"]?.Value);
                }
            }

            // Non-matching strings fall to the base method, which throws NotSupportedException;
            // Parse therefore fails that way, not with FormatException.
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is PostalCode code && destinationType == typeof(string))
            {
                if (string.IsNullOrEmpty(code.Extension))
                {
                    return code.Primary;
                }

                // Same joining rule as ToString so both paths produce identical text.
                return string.Join("-", code._Code);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
