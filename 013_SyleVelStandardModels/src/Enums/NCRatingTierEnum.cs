/*
 * Defines rating tier codes as shared instances of a string-backed type, with display text for
 * each. The default-marked Uninitialized field comes last among the fields but still before the
 * table. Static initialization runs in text order, so the table sees that field already built.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class NCRatingTier
    {
        public static readonly NCRatingTierEnum NonNC = "NonNC";
        public static readonly NCRatingTierEnum Select = "Select";
        public static readonly NCRatingTierEnum Preferred = "Preferred";
        public static readonly NCRatingTierEnum UltraPreferred = "UltraPreferred";
        [DefaultEnumStringValue]
        public static readonly NCRatingTierEnum Uninitialized = string.Empty;

        /// <summary>
        /// For two tiers the display text differs from the code: NonNC shows as "Non-NC" and
        /// UltraPreferred as "Ultra-Preferred".
        /// </summary>
        private static readonly Dictionary<NCRatingTierEnum, string> r_descriptions = new Dictionary<NCRatingTierEnum, string>
        {
            {NonNC, "Non-NC"},
            {Select, "Select"},
            {Preferred, "Preferred"},
            {UltraPreferred, "Ultra-Preferred"},
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(NCRatingTierEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            // result stays null when the code has no entry, and a null argument throws from the
            // dictionary.
            return result;
        }
    }

    public class NCRatingTierEnum : EnumString, System.IEquatable<NCRatingTierEnum>, System.IComparable<NCRatingTierEnum>
    {
        public NCRatingTierEnum(string value) : base(value)
        {
        }

        public static implicit operator NCRatingTierEnum(string value)
        {
            return new NCRatingTierEnum(value);
        }

        public static implicit operator string(NCRatingTierEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(NCRatingTierEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(NCRatingTierEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
