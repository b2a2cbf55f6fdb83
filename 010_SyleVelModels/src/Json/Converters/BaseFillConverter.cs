/*
 * Json.NET converter that fills an object from a JSON object whose inherited values may sit under
 * a named nested property, "base" unless another name is given. That nested object is applied
 * first and removed, and then the rest is applied. Writing emits a plain JObject without any
 * nesting.
 */
namespace SyleVel.Models.Json.Converters
{
    using System;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class BaseFillConverter : JsonConverter
    {
        private string m_propName;

        public BaseFillConverter()
            : this("base")
        {
        }

        public BaseFillConverter(string propName)
        {
            m_propName = propName;
        }

        public override bool CanConvert(Type objectType)
        {
            // Accepts every type; it is bound per member through JsonConverter attributes, as on
            // NoteLinked.Note.
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                                        JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            var jo = JObject.Load(reader);
            // objectType needs a public parameterless constructor; existingValue is ignored, so a
            // fresh instance is always returned.
            var toReturn = Activator.CreateInstance(objectType);
            var jt = jo.GetValue(m_propName, StringComparison.OrdinalIgnoreCase);
            if (jt != null)
            {
                serializer.Populate(jt.CreateReader(), toReturn);
                jo.Remove(jt.Path);
            }

            serializer.Populate(jo.CreateReader(), toReturn);
            return (toReturn);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var toWrite = JObject.FromObject(value, serializer);
            toWrite.WriteTo(writer);
        }
    }
}
