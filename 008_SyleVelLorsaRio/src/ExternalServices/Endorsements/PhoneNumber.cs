namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using SyleVel.LorsaRio.Internal;

/// <summary>
/// A North American phone number split into its parts, as PhoneNumberInfo.From reads it; travels
/// as its string value.
/// </summary>
[TypeConverter(typeof(PhoneNumberTypeConverter))]
public sealed class PhoneNumber
{
    /// <summary>
    /// Country code written when the input has none.
    /// </summary>
    public static readonly string DefaultCountryCode = "1";

    public string CountryCode { get; private set; }

    public string AreaCode { get; private set; }

    public string Prefix { get; private set; }

    public string LineNumber { get; private set; }

    /// <summary>
    /// Empty, never null, when the number has no extension.
    /// </summary>
    public string Extension { get; private set; }

    public static implicit operator PhoneNumber(string source) => source is null ? null : Parse(source);

    /// <summary>
    /// Parses a ten-digit number such as "(555) 123-4567", "555.123.4567" or "+1 5551234567 x12".
    /// </summary>
    public static PhoneNumber Parse(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentNullException(nameof(value));
        }

        Match match = Regex.Match(value.Trim(), RegExPattern.PhoneNumber, RegexOptions.IgnoreCase);

        if (!match.Success)
        {
            throw new FormatException($"Cannot parse value '{value}' as it does not match the expected phone number format.");
        }

        return new PhoneNumber
        {
            CountryCode = match.Groups["country"].Success ? match.Groups["country"].Value : DefaultCountryCode,
            AreaCode = match.Groups["area"].Value,
            Prefix = match.Groups["prefix"].Value,
            LineNumber = match.Groups["line"].Value,
            Extension = match.Groups["extension"].Value,
        };
    }

    /// <summary>
    /// The ten digits, e.g. "5551234567", with "x12" appended when there is an extension.
    /// </summary>
    public override string ToString()
        => AreaCode + Prefix + LineNumber + (Extension.Length > 0 ? $"x{Extension}" : string.Empty);

    private PhoneNumber()
    {
    }

    internal class PhoneNumberTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string input ? Parse(input) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => value is PhoneNumber number && destinationType == typeof(string) ? number.ToString() : base.ConvertTo(context, culture, value, destinationType);
    }
}
