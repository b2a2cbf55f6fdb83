using System;

namespace SyleVel.Attributes
{
    /// <summary>
    /// Custom <see cref="Attribute"/> to define a <see cref="System.Type"/> value that can be used by <see cref="Enum"/>s.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public sealed class ValueTypeAttribute : System.Attribute
    {
        /// <summary>
        /// Gets the value of the enumerated value.
        /// </summary>
        public Type Value { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Value of the enumerated value.</param>
        public ValueTypeAttribute(Type value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValueTypeAttribute"/> class.
        /// </summary>
        public ValueTypeAttribute()
        {
            // With no type given, the field's value type is string.
            Value = typeof(string);
        }
    }
}
