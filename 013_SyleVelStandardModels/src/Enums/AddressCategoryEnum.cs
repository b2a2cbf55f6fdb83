/*
 * Defines the address category codes as shared read-only instances of a string-backed type, and
 * maps most of them to display text. Each field is built from a string literal through the
 * implicit conversion further down. The description table is filled from those fields during
 * static initialization, and GetDisplay looks codes up in it. Conversions both ways let callers
 * pass plain strings where the type is expected and get strings back.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class AddressCategory
    {
        [DefaultEnumStringValue]
        public static readonly AddressCategoryEnum Uninitialized = "Uninitialized";
        public static readonly AddressCategoryEnum Mailing  = "Mailing";
        public static readonly AddressCategoryEnum Previous = "Previous";
        public static readonly AddressCategoryEnum AdditionalInterest = "AdditionalInterest";
        public static readonly AddressCategoryEnum GaragingAddress = "GaragingAddress";
        public static readonly AddressCategoryEnum ExecutiveAddress = "ExecutiveAddress";
        public static readonly AddressCategoryEnum Residential = "Residential";

        /// <summary>
        /// Must stay below the fields it uses, because static initializers run in text order.
        /// Placed earlier, it would see null keys, and Add would throw while the type initializes.
        /// </summary>
        private static readonly Dictionary<AddressCategoryEnum, string> r_descriptions = new Dictionary<AddressCategoryEnum, string>
        {
            {Mailing, "Mailing"},
            {Previous, "Previous"},
            {GaragingAddress, "Garaging"},
            {AdditionalInterest, "Additional Interest"},
            {ExecutiveAddress, "Executive"},
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(AddressCategoryEnum value)
        {
            // When the code has no entry, TryGetValue leaves result null, so null is what comes
            // back. A null argument throws instead of returning.
            _ = r_descriptions.TryGetValue(value, out string result);
            return result;
        }
    }

    public class AddressCategoryEnum : EnumString, System.IEquatable<AddressCategoryEnum>, System.IComparable<AddressCategoryEnum>
    {
        public AddressCategoryEnum(string value) : base(value)
        {
        }

        public static implicit operator AddressCategoryEnum(string value)
        {
            return new AddressCategoryEnum(value);
        }

        public static implicit operator string(AddressCategoryEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(AddressCategoryEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(AddressCategoryEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
