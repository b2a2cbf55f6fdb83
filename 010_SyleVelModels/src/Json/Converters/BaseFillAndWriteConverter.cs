/*
 * Json.NET converter for objects whose inherited values travel in a nested "base" object. Reading
 * fills a new instance from "base" first and then from the remaining properties. Writing builds
 * two JObjects from the same value under two TypeFilterContractResolver settings and nests the
 * first inside the second as "base".
 */
namespace SyleVel.Models.Json.Converters
{
    using System;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    using SyleVel.Models.Json.ContractResolvers;

    public class BaseFillAndWriteConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                        JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var jo = JObject.Load(reader);
            var toReturn = Activator.CreateInstance(objectType);
            // The lookup ignores case, so "Base" also matches; jt.Path then holds the name as
            // spelled in the JSON, which lets Remove find it.
            var jt = jo.GetValue("base", StringComparison.OrdinalIgnoreCase);
            if (jt != null)
            {
                serializer.Populate(jt.CreateReader(), toReturn);
                jo.Remove(jt.Path);
            }

            // This pass runs after the base pass, so a top-level value wins over a same-named one
            // inside "base": {"base":{"Note":"a"},"Note":"b"} yields Note "b".
            serializer.Populate(jo.CreateReader(), toReturn);
            return (toReturn);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                serializer.Serialize(writer, value);
                return;
            }

            var baseType = value.GetType().GetTypeInfo().BaseType;
            // Only the immediate base type is used; a type that derives straight from object is
            // written normally.
            if ((baseType == null) || (baseType == typeof(object)))
            {
                serializer.Serialize(writer, value);
                return;
            }

            // The shared serializer's resolver is swapped for the two passes and restored in
            // finally, even when serialization throws.
            var previousResolver = serializer.ContractResolver;
            try
            {
                serializer.ContractResolver = new TypeFilterContractResolver(baseType, false);
                var baseObj = JObject.FromObject(value, serializer);

                serializer.ContractResolver = new TypeFilterContractResolver(baseType, true);
                var toWrite = JObject.FromObject(value, serializer);
                toWrite.Add("base", baseObj);

                toWrite.WriteTo(writer);
            }
            finally
            {
                serializer.ContractResolver = previousResolver;
            }
        }
    }
}
