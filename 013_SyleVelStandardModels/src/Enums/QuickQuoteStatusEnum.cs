/*
 * Declares a string-backed code type with implicit conversions to and from string, and typed
 * Equals and CompareTo that hand off to the base. No class here lists its values, so instances
 * come from strings that callers supply.
 */
namespace SyleVel.Standard.Models.Enums
{
    public class QuickQuoteStatusEnum : EnumString, System.IEquatable<QuickQuoteStatusEnum>, System.IComparable<QuickQuoteStatusEnum>
    {
        public QuickQuoteStatusEnum(string value) : base(value)
        {
        }

        public static implicit operator QuickQuoteStatusEnum(string value)
        {
            return new QuickQuoteStatusEnum(value);
        }

        public static implicit operator string(QuickQuoteStatusEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(QuickQuoteStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(QuickQuoteStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
