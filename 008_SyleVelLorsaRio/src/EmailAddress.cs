namespace SyleVel.LorsaRio;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>
/// Represents a custom type for email addresses.
/// </summary>
[TypeConverter(typeof(EmailAddressTypeConverter))]
public sealed class EmailAddress : IEquatable<EmailAddress>
{
    /// <summary>
    /// Empty has empty local and domain parts, so it converts to the string "@"; Parse maps "@"
    /// back to Empty, keeping the round trip stable.
    /// </summary>
    public static readonly EmailAddress Empty = new EmailAddress(string.Empty, string.Empty);

    public static readonly char AtSign = '@';

    /// <summary>
    /// Local part is 1 to 64 word characters, plus, dot, underscore or hyphen, and may not start or
    /// end with a dot; the domain must end in two or three word or dot characters.
    /// </summary>
    private static readonly string Pattern = @"^(?!\.)(?<local>[\w\+._-]{1,64})(?<!\.)@(?<domain>[\w._-]+[.\w]{2,3})$";

    /// <summary>
    /// Gets the local part of the email address.
    /// </summary>
    public string Local { get; private set; }

    /// <summary>
    /// Gets the domain part of the email address.
    /// </summary>
    public string Domain { get; private set; }


    /// <summary>
    /// Explicit cast to a string from an email.
    /// </summary>
    /// <param name="source">Source email value.</param>
    public static implicit operator string(EmailAddress source) => source?.ToString();

    /// <summary>
    /// Explicit cast to an email from a string.
    /// </summary>
    /// <param name="source">Source string value.</param>
    public static implicit operator EmailAddress(string source)
        => source is null ? null : Parse(source);

    /// <summary>
    /// Custom equality operator for comparing two email addresses.
    /// </summary>
    /// <param name="left">Email address on the left.</param>
    /// <param name="right">Email address on the right.</param>
    public static bool operator ==(EmailAddress left, EmailAddress right)
    {
        // Reference check first so two nulls compare equal without calling Equals.
        if (ReferenceEquals(left, right))
        {
            return true;
        }

        // Exactly one null is unequal; this also keeps Equals from being called on null.
        if (left is null || right is null)
        {
            return false;
        }

        return left.Equals(right);
    }

    /// <summary>
    /// Custom inequality operator for comparing two email addresses.
    /// </summary>
    /// <param name="left">Email address on the left.</param>
    /// <param name="right">Email address on the right.</param>
    public static bool operator !=(EmailAddress left, EmailAddress right) => !(left == right);

    /// <summary>
    /// Implements default equality - this only implements on the local and domain parts.
    /// </summary>
    /// <param name="obj">Object to compare.</param>
    public override bool Equals(object obj) => Equals(obj as EmailAddress);

    /// <summary>
    /// Hash code derived from the local and domain parts, ignoring case as equality does.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(StringComparer.InvariantCultureIgnoreCase.GetHashCode(Local), StringComparer.InvariantCultureIgnoreCase.GetHashCode(Domain));

    /// <inheritdoc />
    /// <remarks>
    /// Similar to <see cref="Equals(object)" /> this method only checks local and domain parts.
    /// </remarks>
    public bool Equals(EmailAddress value)
    {
        if (value is null)
        {
            return false;
        }

        return Local.Equals(value.Local, StringComparison.InvariantCultureIgnoreCase) && Domain.Equals(value.Domain, StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Checks if an email address is null or empty.
    /// </summary>
    /// <param name="value">Email address.</param>
    public static bool IsNullOrEmpty(EmailAddress value)
    {
        if (value is null)
        {
            return true;
        }

        // Equality with Empty, so any value with empty local and domain parts counts as empty.
        return Empty.Equals(value);
    }

    /// <summary>
    /// Converts a string value to an <see cref="EmailAddress"/> type.
    /// </summary>
    /// <param name="value">Email address value.</param>
    /// <returns>The converted <see cref="EmailAddress"/> if valid.</returns>
    /// <exception cref="FormatException">The string value did not match the email pattern.</exception>
    public static EmailAddress Parse(string value)
    {
        // Empty string and a lone "@" both yield Empty instead of failing the pattern; a null
        // value throws NullReferenceException here.
        if (string.Empty.Equals(value) || value.Length == 1 && AtSign.Equals(value[0]))
        {
            return Empty;
        }

        Match match = Regex.Match(value, Pattern);

        if (match.Success)
        {
            string local = match.Groups["local"].Value;
            string domain = match.Groups["domain"].Value;

            return new EmailAddress(local, domain);
        }

        // The message includes the rejected input.
        throw new FormatException($"Cannot parse value '{value}' as it does not match the expected email address format.");
    }

    /// <summary>
    /// Attempts to parse the provided string value to an <see cref="EmailAddress"/> type.
    /// </summary>
    /// <param name="value">Email address value.</param>
    /// <param name="emailAddress">Email address to write to.</param>
    public static bool TryParse(string value, out EmailAddress emailAddress)
    {
        try
        {
            // Any exception, including the one raised for null input, is swallowed and reported as
            // false with Empty.
            emailAddress = Parse(value);
            return true;
        }
        catch
        {
            emailAddress = Empty;
            return false;
        }
    }

    /// <summary>
    /// String override that override uses <see cref="EmailAddressTypeConverter" />.
    /// </summary>
    public override string ToString() => TypeDescriptor.GetConverter(typeof(EmailAddress)).ConvertToString(this);

    /// <summary>
    /// Constructor used by <see cref="Empty"/> and <see cref="Parse" />.
    /// </summary>
    /// <param name="local">Local part of email address.</param>
    /// <param name="domain">Domain part of email address.</param>
    private EmailAddress(string local, string domain)
    {
        Local = local;
        Domain = domain;
    }

    /// <summary>
    /// Handles custom email type conversions.
    /// </summary>
    public class EmailAddressTypeConverter : TypeConverter
    {
        /// <summary>
        /// Determines if the TypeConverter can convert from the source type.
        /// </summary>
        /// <param name="context">Type descriptor context.</param>
        /// <param name="sourceType">Source type.</param>
        /// <returns>True if a string type, otherwise call base.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) { return true; }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Determines if the TypeConverter can convert to the destination type.
        /// </summary>
        /// <param name="context">Type descriptor context.</param>
        /// <param name="destinationType">Destination type.</param>
        /// <returns>True if a string type, otherwise call base.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string)) { return true; }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Format failures from Parse propagate as FormatException rather than
                // NotSupportedException.
                return EmailAddress.Parse((string)value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is EmailAddress address && destinationType == typeof(string))
            {
                // Rebuilds the address from its parts, so the string form always contains exactly
                // one AtSign.
                return $"{address.Local}{EmailAddress.AtSign}{address.Domain}";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
