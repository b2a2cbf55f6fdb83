namespace SyleVel.LorsaRio;

using System;
using System.ComponentModel;
using System.Globalization;

/// <summary>
/// Key the endorsement service assigns to a bundle (the bundle document's Id). Travels as its
/// string value (Json.NET through the type converter, System.Text.Json through the JSON converter).
/// </summary>
[TypeConverter(typeof(BundleKeyTypeConverter))]
[System.Text.Json.Serialization.JsonConverter(typeof(BundleKeyJsonConverter))]
public sealed class BundleKey
{
    /// <summary>
    /// Blank key, used until the service assigns one.
    /// </summary>
    public static readonly BundleKey Empty = new BundleKey(string.Empty);

    private readonly string _Value;

    public static implicit operator BundleKey(string source) => source is null ? null : new BundleKey(source);

    public static implicit operator string(BundleKey source) => source?._Value;

    /// <summary>
    /// True for null and for a key with no value.
    /// </summary>
    public static bool IsNullOrEmpty(BundleKey value) => value is null || string.IsNullOrEmpty(value._Value);

    public override string ToString() => _Value;

    private BundleKey(string value)
    {
        _Value = value;
    }

    internal class BundleKeyTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string input ? (BundleKey)input : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => value is BundleKey key && destinationType == typeof(string) ? key._Value : base.ConvertTo(context, culture, value, destinationType);
    }

    internal class BundleKeyJsonConverter : System.Text.Json.Serialization.JsonConverter<BundleKey>
    {
        public override BundleKey Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
            => reader.GetString();

        public override void Write(System.Text.Json.Utf8JsonWriter writer, BundleKey value, System.Text.Json.JsonSerializerOptions options)
            => writer.WriteStringValue(value._Value);
    }
}
