/*
 * Json.NET enum converter that lets members named with an "m_" prefix appear in JSON with just the
 * leading underscore. Writing turns "m_X" into "_X", and reading turns "_X" back into "m_X" and
 * parses it case-insensitively. Every other name goes through StringEnumConverter.
 */
namespace SyleVel.Models.Json.Converters
{
    using System;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class LeadingUnderscoreEnumConverter : StringEnumConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var stringValue = ((Enum)value).ToString("G");
            // "G" formatting yields digits or a minus sign when the value matches no member name,
            // so the raw enum value is handed to the writer instead of a name.
            if (char.IsNumber(stringValue[0]) || (stringValue[0] == '-'))
            {
                writer.WriteValue(value);
                return;
            }

            if (!string.IsNullOrWhiteSpace(stringValue) && (stringValue.StartsWith("m_")))
            {
                // Substring(1) drops only the "m", so m_Value is written as "_Value".
                writer.WriteValue(stringValue.Substring(1));
                return;
            }

            base.WriteJson(writer, value, serializer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                        JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.String)
            {
                var m_enumType = IsNullableType(objectType)
                                     ? Nullable.GetUnderlyingType(objectType)
                                     : objectType;
                var s = reader.Value.ToString();
                if (!string.IsNullOrWhiteSpace(s) && s[0] == '_')
                {
                    s = "m" + s;
                    // Enum.Parse throws when no member matches, so an unknown "_X" string fails
                    // instead of falling back to the base converter.
                    return Enum.Parse(m_enumType, s, true);
                }

                return base.ReadJson(reader, objectType, existingValue, serializer);
            }

            return base.ReadJson(reader, objectType, existingValue, serializer);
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
