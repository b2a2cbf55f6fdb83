/*
 * Defines a string-backed enumeration of ownership states whose stored text is a short code rather
 * than the field name, and a lookup from each code to a readable label. The static values are
 * built through the implicit string conversion and key the dictionary that GetDisplay reads.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class OwnershipStatusEnum : EnumString, IEquatable<OwnershipStatusEnum>, IComparable<OwnershipStatusEnum>
    {
        public OwnershipStatusEnum(string value) : base(value) { }

        /// <summary>
        /// Any string converts, including full words like "Owned", which yield a value unrelated to
        /// the coded Owned field.
        /// </summary>
        public static implicit operator OwnershipStatusEnum(string value)
        {
            return new OwnershipStatusEnum(value);
        }

        /// <summary>
        /// If the OwnershipStatusEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> OwnershipStatusEnum to cast to a string </param>
        public static implicit operator string(OwnershipStatusEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(OwnershipStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(OwnershipStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }

    public static class OwnershipStatus
    {
        /// <summary>
        /// The default value wraps the empty string, and GetDisplay maps it to an empty label
        /// rather than null.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly OwnershipStatusEnum Uninitialized = string.Empty;
        /// <summary>
        /// Financed holds "FIN", so a value built from the text "Financed" is not found by
        /// GetDisplay and gives null.
        /// </summary>
        public static readonly OwnershipStatusEnum Financed = "FIN";
        public static readonly OwnershipStatusEnum Leased = "LSE";
        public static readonly OwnershipStatusEnum Owned = "OWN";
        public static readonly OwnershipStatusEnum RentToOwn = "RTO";

        /// <summary>
        /// Keys are the coded instances above; each must be distinct, or Add throws while the type
        /// initializes.
        /// </summary>
        private static readonly Dictionary<OwnershipStatusEnum, string> r_descriptions =
            new Dictionary<OwnershipStatusEnum, string>()
            {
                { Financed, "Financed" },
                { Leased, "Leased" },
                { Owned, "Owned" },
                { RentToOwn, "Rent To Own" },
                { Uninitialized, ""}
            };

        public static string GetDisplay(OwnershipStatusEnum value)
        {
            string description;
            // On a miss description stays null; a null argument makes TryGetValue throw
            // ArgumentNullException.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
