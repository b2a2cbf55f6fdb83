using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    /// <summary>
    /// Represents a value that is associated with a name.
    /// </summary>
    public class LookupParameter<T> : LookupParameter
    {
        /// <summary>
        /// Marked so Json.NET binds the "Name" and "value" properties to this constructor, since
        /// both setters are private.
        /// </summary>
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
            // Convert.ChangeType needs T to implement IConvertible, so tuple- or VIN-valued
            // parameters throw here and give false from TryGetValueAs.
            return (TValue)Convert.ChangeType(this.Value, typeof(TValue));
        }
    }
}
