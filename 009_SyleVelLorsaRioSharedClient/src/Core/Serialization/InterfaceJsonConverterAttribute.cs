using System;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Shared.Client.Core.Serialization
{
    /// <summary>
    ///     JsonConverterAttribute for interfaces;
    ///     will tell JsonSerializer to use the specified JsonConverter
    ///     when serializing/deserializing properties of specified interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public class InterfaceJsonConverterAttribute : JsonConverterAttribute
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="InterfaceJsonConverterAttribute" /> class.
        /// </summary>
        /// <param name="converterType">
        ///     The type of the converter to use when serializing/deserializing properties of specified interface.
        /// </param>
        public InterfaceJsonConverterAttribute(Type converterType)
            : base(converterType)
        {
        }
    }
}
