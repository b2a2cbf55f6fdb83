/*
 * Defines relationship codes as shared instances of a string-backed type and maps each to display
 * text through GetDisplay. Fields are built from literals by the implicit conversion, and the
 * table is filled from them once the type initializes; after that, lookups only read it.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public class Relationship
    {
        [DefaultEnumStringValue]
        public static readonly RelationshipEnum Uninitialized = string.Empty;

        public static readonly RelationshipEnum Dependent = "Dependent";
        public static readonly RelationshipEnum Other = "Other";
        public static readonly RelationshipEnum Primary = "Primary";
        public static readonly RelationshipEnum Spouse = "Spouse";

        /// <summary>
        /// Every field has an entry, so GetDisplay returns null only for codes from outside this
        /// class. The display text matches the code for all entries except Uninitialized.
        /// </summary>
        private static readonly Dictionary<RelationshipEnum, string> r_descriptions = new Dictionary<RelationshipEnum, string>
        {
            {Dependent, "Dependent"},
            {Other, "Other"},
            {Primary, "Primary"},
            {Spouse, "Spouse"},
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(RelationshipEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            return result;
        }
    }

    public class RelationshipEnum : EnumString, System.IEquatable<RelationshipEnum>, System.IComparable<RelationshipEnum>
    {
        public RelationshipEnum(string value) : base(value)
        {
        }

        public static implicit operator RelationshipEnum(string value)
        {
            // Accepts any text, so a relationship that is not listed above still converts, and
            // GetDisplay then returns null for it.
            return new RelationshipEnum(value);
        }

        public static implicit operator string(RelationshipEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(RelationshipEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(RelationshipEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
