using System;

namespace SyleVel.Attributes
{
    /// <summary>
    /// Custom <see cref="Attribute"/> to define a string value that can be used by <see cref="Enum"/>s.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public sealed class StringValueAttribute : System.Attribute
    {
        /// <summary>
        /// Gets the value of the enumerated value.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Value of the enumerated value.</param>
        public StringValueAttribute(string value)
        {
            Value = value;
        }


        public StringValueAttribute()
        {
            // An empty Value is returned as the text instead of falling back to the field name,
            // and a parse by string value then only matches empty input.
            Value = string.Empty;
        }

    }
}
