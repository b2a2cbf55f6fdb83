/*
 * Json.NET converter for decimal and decimal? values stored as currency-formatted strings in the
 * current culture. Writing formats with "C". Reading accepts only a JSON string or null, parses it
 * with NumberStyles.Currency through ParseBy, and wraps parse failures in
 * JsonSerializationException.
 */
namespace SyleVel.Models.Json.Converters
{
    using System;
    using System.Globalization;
    using System.Reflection;

    using Newtonsoft.Json;

    using SyleVel.Extensions;

    public class CurrencyConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return ((objectType == typeof(decimal)) || (objectType == typeof(decimal?)));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var decimalValue = value as decimal?;
            if (decimalValue != null)
            {
                // "C" uses the current culture, so 1234.5 becomes "$1,234.50" under en-US; reading
                // must run under a culture that accepts the same symbol and separators.
                writer.WriteValue(decimalValue.Value.ToString("C"));
                return;
            }

            writer.WriteValue(value.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                        JsonSerializer serializer)
        {
            bool isNullable = objectType.GetTypeInfo().IsGenericType
                              && objectType.GetGenericTypeDefinition() == typeof(Nullable<>);
            if (reader.TokenType == JsonToken.Null)
            {
                // A null token gives null for decimal? but 0 for plain decimal.
                return (isNullable ? null : (decimal?)decimal.Zero);
            }

            if (reader.TokenType != JsonToken.String)
            {
                throw new JsonSerializationException(
                    $"Unexpected token or value when parsing version. Token: {reader.TokenType}, Value: {reader.Value}");
            }

            try
            {
                // A null provider means the current culture's number formatting is used.
                var parsed = ((string)reader.Value).ParseBy((string input, out decimal value) => decimal.TryParse(input, NumberStyles.Currency, null, out value));
                // For a non-nullable target, a parse result without a value becomes 0.
                return (isNullable ? parsed : parsed.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                throw new JsonSerializationException($"Error parsing version string: {reader.Value}", ex);
            }
        }
    }
}
