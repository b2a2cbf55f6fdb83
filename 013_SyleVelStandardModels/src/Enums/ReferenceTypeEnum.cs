/*
 * Defines reference type codes as shared instances of a string-backed type and gives three of them
 * display text. GetDisplay looks codes up in a table built from the fields during static
 * initialization.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class ReferenceType
    {
        [DefaultEnumStringValue]
        public static readonly ReferenceTypeEnum Uninitialized = "Uninitialized";

        public static readonly ReferenceTypeEnum Driver = "Driver";
        public static readonly ReferenceTypeEnum Vehicle = "Vehicle";
        public static readonly ReferenceTypeEnum Policy = "Policy";

        /// <summary>
        /// Only Driver, Vehicle and Policy have entries. Any other code, Uninitialized included,
        /// yields null from GetDisplay.
        /// </summary>
        private static readonly Dictionary<ReferenceTypeEnum, string> r_descriptions = new Dictionary<ReferenceTypeEnum, string>
        {
            {Driver, "Driver"},
            {Vehicle, "Vehicle"},
            {Policy, "Policy"}
        };

        public static string GetDisplay(ReferenceTypeEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            // A null argument throws from TryGetValue rather than returning null.
            return result;
        }
    }

    public class ReferenceTypeEnum : EnumString, System.IEquatable<ReferenceTypeEnum>, System.IComparable<ReferenceTypeEnum>
    {
        public ReferenceTypeEnum(string value) : base(value)
        {
        }

        public static implicit operator ReferenceTypeEnum(string value)
        {
            return new ReferenceTypeEnum(value);
        }

        public static implicit operator string(ReferenceTypeEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(ReferenceTypeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(ReferenceTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
