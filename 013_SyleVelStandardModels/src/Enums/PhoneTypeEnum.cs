/*
 * Lists phone type codes as shared instances of a string-backed type, with implicit conversions to
 * and from string and no display lookup.
 */
namespace SyleVel.Standard.Models.Enums
{
    public static class PhoneType
    {
        /// <summary>
        /// Of the four fields, only this one carries DefaultEnumStringValue.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly PhoneTypeEnum Uninitialized = "Uninitialized";
        public static readonly PhoneTypeEnum Home  = "Home";
        public static readonly PhoneTypeEnum Cell = "Cell";
        public static readonly PhoneTypeEnum Work = "Work";
    }

    public class PhoneTypeEnum : EnumString, System.IEquatable<PhoneTypeEnum>, System.IComparable<PhoneTypeEnum>
    {
        public PhoneTypeEnum(string value) : base(value)
        {
        }

        public static implicit operator PhoneTypeEnum(string value)
        {
            return new PhoneTypeEnum(value);
        }

        public static implicit operator string(PhoneTypeEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(PhoneTypeEnum other)
        {
            // Satisfies the typed IEquatable by passing straight to the base implementation, so
            // its result always matches the base Equals.
            return base.Equals(other);
        }

        public int CompareTo(PhoneTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
