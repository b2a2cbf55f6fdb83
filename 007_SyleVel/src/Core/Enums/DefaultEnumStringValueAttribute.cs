using System;

namespace SyleVel.Core.Enums
{
    /// <summary>
    /// Marks the field of a string "enum" that holds its default member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DefaultEnumStringValueAttribute : Attribute
    {
    }
}
