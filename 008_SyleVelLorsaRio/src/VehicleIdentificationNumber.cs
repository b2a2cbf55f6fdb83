namespace SyleVel.LorsaRio;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Represents a Vehicle Identification Number.
/// </summary>
[TypeConverter(typeof(VinTypeConverter))]
public sealed class VehicleIdentificationNumber : IEquatable<VehicleIdentificationNumber>
{
    /// <summary>
    /// Lazy so Parse, and with it the pattern, runs only when Empty is first used; the 17 zeros
    /// satisfy the 3+6+8 pattern.
    /// </summary>
    private static readonly Lazy<VehicleIdentificationNumber> LazyEmpty
        = new Lazy<VehicleIdentificationNumber>(() => Parse("00000000000000000"));

    /// <summary>
    /// Exactly 17 upper-case letters or digits split 3, 6 and 8; letters such as I, O and Q are not
    /// excluded.
    /// </summary>
    private static readonly string IsoPattern = "^(?<mfg>[A-Z0-9]{3})(?<desc>[A-Z0-9]{6})(?<id>[A-Z0-9]{8})$";

    /// <summary>
    /// Concatenation of the three parts; equality and string conversion both read from it.
    /// </summary>
    private readonly char[] Buffer;

    /// <summary>
    /// Gets an empty representation of a <see cref="VehicleIdentificationNumber"/>.
    /// </summary>
    public static VehicleIdentificationNumber Empty => LazyEmpty.Value;

    /// <summary>
    /// Gets the manufacture identifier code portion of the VIN.
    /// </summary>
    public string Manufacturer { get; private set; }

    /// <summary>
    /// Gets the descriptor section of the VIN.
    /// </summary>
    public string Descriptor { get; private set; }

    /// <summary>
    /// Gets the numeric portion of the VIN.
    /// </summary>
    public string Identifier { get; private set; }

    /// <summary>
    /// Casts the <see cref="VehicleIdentificationNumber"/> to a string type.
    /// </summary>
    /// <param name="source"><see cref="VehicleIdentificationNumber"/> to cast.</param>
    public static implicit operator string(VehicleIdentificationNumber source) => source.ToString();

    /// <summary>
    /// Casts a string type to a <see cref="VehicleIdentificationNumber"/>.
    /// </summary>
    /// <param name="source">String data to cast.</param>
    public static implicit operator VehicleIdentificationNumber(string source) => Parse(source);

    /// <summary>
    /// Attempts to parse string data to a <see cref="VehicleIdentificationNumber"/>. 
    /// </summary>
    /// <param name="value">String data.</param>
    public static VehicleIdentificationNumber Parse(string value)
    {
        // Input is upper-cased first so lower-case letters are accepted; a null value throws
        // NullReferenceException rather than FormatException.
        Match match = Regex.Match(value.ToUpper(), IsoPattern);

        if (!match.Success)
        {
            throw new FormatException($"Cannot parse value '{value}' as it does not match the expected ISO VIN format.");
        }

        return new VehicleIdentificationNumber(match.Groups["mfg"].Value, match.Groups["desc"].Value, match.Groups["id"].Value);
    }

    /// <summary>
    /// Tries to parse string data to a <see cref="VehicleIdentificationNumber"/>. 
    /// </summary>
    /// <param name="value">String data.</param>
    /// <param name="vin">Vehicle Identification Number that get's returned.</param>
    public static bool TryParse(string value, out VehicleIdentificationNumber vin)
    {
        try
        {
            vin = Parse(value);
            return true;
        }
        catch
        {
            // Failure yields Empty, the all-zero VIN, rather than null.
            vin = Empty;
            return false;
        }
    }

    /// <summary>
    /// Converts the <see cref="VehicleIdentificationNumber"/> to its string value.
    /// </summary>
    public override string ToString() => TypeDescriptor.GetConverter(typeof(VehicleIdentificationNumber)).ConvertToString(null, CultureInfo.InvariantCulture, this);

    /// <summary>
    /// Implementation of equality - overriden since not every <see cref="VehicleIdentificationNumber"/> is unique.
    /// </summary>
    /// <param name="obj">Object to compare.</param>
    public override bool Equals(object obj) => Equals(obj as VehicleIdentificationNumber);

    /// <summary>
    /// Hash code derived from the same characters that equality compares.
    /// </summary>
    public override int GetHashCode() => new string(Buffer).GetHashCode();

    /// <summary>
    /// Compares given and current equality only if the <see cref="VehicleIdentificationNumber"/> 
    /// are of equal length and in the same order.
    /// </summary>
    /// <param name="other"><see cref="VehicleIdentificationNumber"/> to compare to.</param>
    public bool Equals(VehicleIdentificationNumber other)
    {
        // This == is reference-typed comparison against null, since no equality operator is
        // overloaded for this class.
        if (other == null)
        {
            return false;
        }

        // Character-by-character comparison of all 17 stored characters, which are already upper
        // case, so case differences in the input never matter.
        return Buffer.SequenceEqual(other.Buffer);
    }

    /// <summary>
    /// Constructor used to parse <see cref="Empty"/> and <see cref="Parse(string)"/>.
    /// </summary>
    /// <param name="manufacturer">Manufacture Identifier Code.</param>
    /// <param name="descriptor">Descriptor Section.</param>
    /// <param name="identifier">Numeric Portion.</param>
    private VehicleIdentificationNumber(string manufacturer, string descriptor, string identifier)
    {
        Manufacturer = manufacturer;
        Descriptor = descriptor;
        Identifier = identifier;

        // Kept in sync with the three parts; the object is immutable because the property setters
        // are private.
        Buffer = (manufacturer + descriptor + identifier).ToCharArray();
    }

    /// <summary>
    /// Converts the string value to and from a <see cref="VehicleIdentificationNumber"/> type.
    /// </summary>
    public class VinTypeConverter : TypeConverter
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
            if (value is string)
            {
                return VehicleIdentificationNumber.Parse((string)value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is VehicleIdentificationNumber vin && destinationType == typeof(string))
            {
                // Returns the 17 upper-case characters with no separators.
                return new string(vin.Buffer);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
