/*
 * Defines named lookup values: an abstract base with a required Name, a generic subclass holding a
 * typed Value, and a nested JsonConverter that writes and reads them. Writing picks a shape by
 * runtime type: a flat filter object for VehicleLookupParameter, Name plus a string Value for
 * VinLookupParameter, and otherwise Name, Value and a $type field holding the type's full name.
 * Reading chooses the shape from the Name field first and only then from $type, which must name a
 * concrete, closed generic LookupParameter. ValueAs converts a stored value to another type, and
 * TryGetValueAs reports failure as false instead.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    [JsonConverter(typeof(CustomJsonConverter))]
    public abstract class LookupParameter
    {
        public class CustomJsonConverter : JsonConverter
        {
            public override bool CanConvert(System.Type objectType)
            {
                // Accepts any type, so which objects reach this converter depends on where it is
                // attached, such as the JsonConverter attribute on this class.
                return true;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // Both subclasses derive from LookupParameter<T>, so they are matched before the
                // reflective fallback to give them their own shapes instead of the $type form.
                if (value is VehicleLookupParameter vlp)
                {
                    var jsonObject = new JObject();

                    jsonObject.Add("Name", vlp.Name);
                    jsonObject.Add("FilterByClass", vlp.FilterByClass);
                    jsonObject.Add("FilterByYear", vlp.FilterByYear);
                    jsonObject.Add("FilterByMake", vlp.FilterByMake);
                    jsonObject.Add("FilterByModel", vlp.FilterByModel);
                    jsonObject.WriteTo(writer);
                }
                else if (value is VinLookupParameter vin)
                {
                    writer.WriteStartObject();
                    writer.WritePropertyName("Name");
                    writer.WriteValue(vin.Name);
                    writer.WritePropertyName("Value");
                    // The cast uses a conversion from VehicleIdentificationNumber to string, so
                    // the VIN is written as plain text that ReadJson feeds back into the string
                    // constructor.
                    writer.WriteValue((string)vin.Value);
                    writer.WriteEndObject();
                }
                else
                {
                    // The base type exposes no Value, so the value is read by reflection from the
                    // Value property that LookupParameter<T> declares.
                    object propertyValue = value.GetType().GetProperty("Value").GetValue(value);

                    writer.WriteStartObject();
                    writer.WritePropertyName("$type");
                    // For example, Create("zip", 12345) writes $type as the full name of
                    // LookupParameter<int>, then Name "zip" and Value 12345; ReadJson resolves
                    // that name with Type.GetType.
                    writer.WriteValue(value.GetType().FullName);
                    writer.WritePropertyName("Name");
                    writer.WriteValue(((LookupParameter)value).Name);
                    writer.WritePropertyName("Value");
                    writer.WriteValue(propertyValue);
                    writer.WriteEndObject();
                }
            }

            public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
            {
                var jsonObject = JObject.Load(reader);
                // The branch is chosen by Name, so any parameter named "VehicleLookupParameter" or
                // "VinLookupParameter" is read back as that subclass; those two names act as
                // reserved.
                string customName = jsonObject["Name"].Value<string>();
				
                if (customName == "VehicleLookupParameter")
                {									
                    string filterByClass = jsonObject["FilterByClass"].Value<string>();
                    int filterByYear = jsonObject["FilterByYear"].Value<int>();
                    string filterByMake = jsonObject["FilterByMake"].Value<string>();
                    string filterByModel = jsonObject["FilterByModel"].Value<string>();

                    // Goes through the public constructor, so the class and year checks run again
                    // on read, and a stored year outside the allowed range throws here.
                    return new VehicleLookupParameter(filterByClass, filterByYear, filterByMake, filterByModel);
                }
                else if (customName == "VinLookupParameter")
                {                    
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(VehicleIdentificationNumber));
                    return new VinLookupParameter(jsonObject["Value"].Value<string>());
                }
                else
                {
                    var type = System.Type.GetType(jsonObject["$type"].Value<string>());
                    // Only concrete, closed generic subclasses of LookupParameter pass; an
                    // unresolved name (null), the open LookupParameter<> definition, an abstract
                    // type or any unrelated type is refused before an instance is created.
                    if (type == null || !type.IsGenericType || type.IsGenericTypeDefinition || type.IsAbstract || !typeof(LookupParameter).IsAssignableFrom(type))
                    {
                        throw new JsonSerializationException("Unsupported lookup parameter type.");
                    }

                    // A closed LookupParameter<T> has one generic argument, so Single yields T; a
                    // derived generic with more than one argument makes Single throw.
                    var typeParam = type.GetGenericArguments().Single();
                    var name = jsonObject["Name"].Value<string>();
                    var valueToken = jsonObject.SelectToken("Value");
                    // Value must be a primitive JSON token; objects and arrays are refused so that
                    // only scalar values are converted into T.
                    if (valueToken != null && !(valueToken is JValue))
                    {
                        throw new JsonSerializationException("Unsupported lookup parameter value.");
                    }

                    // Converts the token to T, for example the number 12345 to an int for
                    // LookupParameter<int>.
                    var value = valueToken.ToObject(typeParam);

                    // Calls the public (string, T) constructor with the name and converted value,
                    // which runs the base check again, so an empty Name throws here too.
                    return Activator.CreateInstance(type, name, value);
                }
            }
        }

        [JsonConstructor]
        protected LookupParameter(string name)
        {
            // An empty string counts as missing, so "" raises ArgumentNullException just as null
            // does; once built, Name is never null or empty.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            this.Name = name;
        }

        [JsonProperty(Order = 0)]
        public string Name { get; private set; }

        /// <summary>
        /// Lets the compiler infer T, so Create("zip", 12345) yields a LookupParameter&lt;int&gt;.
        /// </summary>
        public static LookupParameter<T> Create<T>(string name, T value)
        {
            return new LookupParameter<T>(name, value);
        }

        public abstract TValue ValueAs<TValue>();

        /// <summary>
        /// Turns any exception from ValueAs into a false result, with value set to the default of
        /// TValue, such as 0 for int.
        /// </summary>
        public bool TryGetValueAs<TValue>(out TValue value)
        {
            try
            {
                value = ValueAs<TValue>();

                return true;
            }
            catch (Exception)
            {
                value = default(TValue);

                return false;
            }
        }
    }

    /// <summary>
    /// Represents a value that is associated with a name.
    /// </summary>
    public class LookupParameter<T> : LookupParameter
    {
        [JsonConstructor]
        public LookupParameter(string name, T value) 
            : base(name)
        {
            this.Value = value;
        }

        [JsonProperty("value", Order = 1)]
        public T Value { get; private set; }

        public override TValue ValueAs<TValue>()
        {
            // Relies on Convert.ChangeType, so a stored 5 read as string gives "5", while a stored
            // "abc" read as int throws FormatException, which TryGetValueAs turns into false.
            return (TValue)Convert.ChangeType(this.Value, typeof(TValue));
        }
    }
}
