using System;

namespace SyleVel.Attributes
{
    /// <summary>
    /// Custom <see cref="Attribute"/> to define a value that can be used by <see cref="Enum"/>s.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class DBValueAttribute : Attribute
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Value of the enumerated value.</param>
        public DBValueAttribute(string value)
        {
            // Only the value constructor is used, so DBName stays null.
            Value = value;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Value of the enumerated value.</param>
        /// <param name="dbName">Name of the enumerated value in the database.</param>
        public DBValueAttribute(string value, string dbName)
            : this(value)
        {
            DBName = dbName;
        }

        /// <summary>
        /// Gets the value of the enumerated value.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Gets the name of the enumerated value.
        /// </summary>
        public string DBName { get; private set; }
    }
}
