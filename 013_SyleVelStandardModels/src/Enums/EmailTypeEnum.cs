/*
 * Lists the email type codes as shared instances built from string literals through the implicit
 * conversion below. There is no display lookup, so callers get the code text itself through the
 * string conversion.
 */
namespace SyleVel.Standard.Models.Enums
{
    public static class EmailType
    {
        [DefaultEnumStringValue]
        public static readonly EmailTypeEnum Uninitialized = "Uninitialized";
        public static readonly EmailTypeEnum Home = "Home";
        public static readonly EmailTypeEnum Cell = "Cell";
        public static readonly EmailTypeEnum Work = "Work";
        public static readonly EmailTypeEnum Personal = "Personal";
    }

    public class EmailTypeEnum : EnumString, System.IEquatable<EmailTypeEnum>, System.IComparable<EmailTypeEnum>
    {
        public EmailTypeEnum(string value) : base(value)
        {
        }

        public static implicit operator EmailTypeEnum(string value)
        {
            // Each conversion allocates a new instance, so a converted string is never the same
            // object as the matching field.
            return new EmailTypeEnum(value);
        }

        public static implicit operator string(EmailTypeEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(EmailTypeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(EmailTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
