/*
 * Defines the two contact level codes, Policy and Driver, as shared instances of a string-backed
 * type. The type has implicit conversions to and from string, and typed Equals and CompareTo that
 * defer to the base type.
 */
namespace SyleVel.Standard.Models.Enums
{
    public static class ContactLevel
    {
        [DefaultEnumStringValue]
        public static readonly ContactLevelEnum Policy = "Policy";

        public static readonly ContactLevelEnum Driver = "Driver";
    }

    public class ContactLevelEnum : EnumString, System.IEquatable<ContactLevelEnum>, System.IComparable<ContactLevelEnum>
    {
        public ContactLevelEnum(string value) : base(value)
        {
        }

        public static implicit operator ContactLevelEnum(string value)
        {
            return new ContactLevelEnum(value);
        }

        public static implicit operator string(ContactLevelEnum value)
        {
            // A null instance converts to null instead of throwing.
            return value?.ToString();
        }

        public bool Equals(ContactLevelEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(ContactLevelEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
