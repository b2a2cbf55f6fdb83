/*
 * Defines years-in-business codes as shared instances of a string-backed type and maps each code
 * to readable text. The codes are short letter-digit tags. GetDisplay reads the table that static
 * initialization fills from the fields declared above it.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class YearsInBusinessCode
    {
        /// <summary>
        /// Unlike the other codes, this one is numeric text.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly YearsInBusinessCodeEnum Uninitialized = "-1";
        public static readonly YearsInBusinessCodeEnum N1 = "N1";
        public static readonly YearsInBusinessCodeEnum N2 = "N2";
        public static readonly YearsInBusinessCodeEnum Y3 = "Y3";
        public static readonly YearsInBusinessCodeEnum Y4 = "Y4";
        public static readonly YearsInBusinessCodeEnum YN = "YN";

        /// <summary>
        /// For example, Y4 displays as "4 or More Years" and YN as "New Business Venture". The
        /// table covers all six fields.
        /// </summary>
        private static readonly Dictionary<YearsInBusinessCodeEnum, string> r_descriptions = new Dictionary<YearsInBusinessCodeEnum, string>
        {
            {N1, "1 Year"},
            {N2, "2 Years"},
            {Y3, "3 Years"},
            {Y4, "4 or More Years"},
            {YN, "New Business Venture"},
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(YearsInBusinessCodeEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            // An unknown code leaves result null, and a null argument throws from the dictionary.
            return result;
        }
    }

    public class YearsInBusinessCodeEnum : EnumString, System.IEquatable<YearsInBusinessCodeEnum>, System.IComparable<YearsInBusinessCodeEnum>
    {
        public YearsInBusinessCodeEnum(string value) : base(value)
        {
        }

        public static implicit operator YearsInBusinessCodeEnum(string value)
        {
            return new YearsInBusinessCodeEnum(value);
        }

        public static implicit operator string(YearsInBusinessCodeEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(YearsInBusinessCodeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(YearsInBusinessCodeEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
