/*
 * Json.NET converter that reads a JSON array into a collection and fills each element through
 * BaseFillConverter, so an item may carry its inherited values under a "base" object. Reading
 * reuses the caller's collection when it already is an ICollection<T>; otherwise it creates
 * objectType. It then appends items until the closing bracket. Writing goes straight back to the
 * serializer.
 */
namespace SyleVel.Models.Json.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class ArrayItemBaseFillConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Accepts any type that implements some ICollection<>, without checking that its
            // element type is T.
            return objectType.GetInterfaces().Any(x => x.GetTypeInfo().IsGenericType && x.GetGenericTypeDefinition() == typeof(ICollection<>));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                // A JSON null leaves the existing collection as it is rather than clearing it or
                // replacing it with null.
                return existingValue;
            }

            if (reader.TokenType == JsonToken.StartArray)
            {
                var toReturn = existingValue as ICollection<T>;
                if (toReturn == null)
                {
                    // objectType needs a public parameterless constructor and must implement
                    // ICollection<T>, or the cast throws.
                    toReturn = (ICollection<T>)Activator.CreateInstance(objectType);
                }

                var baseFillConverter = new BaseFillConverter();
                while (reader.Read())
                {
                    switch (reader.TokenType)
                    {
                        case JsonToken.Comment:
                            break;

                        case JsonToken.EndArray:
                            return toReturn;

                        default:
                            // Each item token must be an object or null, because BaseFillConverter
                            // loads it as a JObject.
                            toReturn.Add((T)baseFillConverter.ReadJson(reader, typeof(T), null, serializer));
                            break;
                    }
                }

                // Reached only if the reader runs out of tokens before the EndArray token.
                throw new JsonSerializationException("Unexpected end.");
            }

            throw new JsonSerializationException($"Invalid Json Token found. {reader.TokenType}");
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
