/*
 * Json.NET enum converter that uses the string each enum value yields from GetStringValue instead
 * of its member name. Reading compares a JSON string against every value's string, ignoring case,
 * and falls back to StringEnumConverter when none match. Writing emits that string unless it
 * begins like a number.
 */
namespace SyleVel.Models.Json.Converters
{
    using System;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    using SyleVel.Extensions;

    public class StringValueEnumConverter : StringEnumConverter
    {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if ((reader.TokenType != JsonToken.Null) && (reader.TokenType == JsonToken.String))
            {
                var m_enumType = IsNullableType(objectType) ? Nullable.GetUnderlyingType(objectType) : objectType;
                var s = reader.Value.ToString();
                // Enum.GetValues returns values sorted by their underlying value, so when two
                // members share a string, the lower one is returned.
                foreach (var o in Enum.GetValues(m_enumType))
                {
                    var en = (Enum)o;
                    var strvalue = en.GetStringValue();
                    if (string.Equals(s, strvalue, StringComparison.OrdinalIgnoreCase))
                    {
                        return en;
                    }
                }
            }

            return base.ReadJson(reader, objectType, existingValue, serializer);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var stringValue = ((Enum)value).GetStringValue();
            if (stringValue.Length > 0)
            {
                // A string starting with a digit or '-' makes the converter hand the enum value
                // itself to the writer rather than the text.
                if (char.IsNumber(stringValue[0]) || (stringValue[0] == '-'))
                {
                    writer.WriteValue(value);
                    return;
                }
            }

            // An empty string value is written as an empty JSON string.
            writer.WriteValue(stringValue);
        }

        private static bool IsNullableType(Type t)
        {
            Guard.ArgumentNotNull(t, nameof(t));
            if ((!t.GetTypeInfo().IsGenericType))
            {
                return (false);
            }

            return (t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }
    }
}
