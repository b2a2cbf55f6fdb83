/*
 * Defines years-in-industry codes as shared instances of a string-backed type whose codes are
 * numeric text, with display text for each. Besides the string conversions, it converts to and
 * from int: an int becomes its decimal text, and an instance parses back to int. GetDisplay reads
 * a table built from the fields during static initialization.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class YearsInIndustry
    {
        [DefaultEnumStringValue]
        public static readonly YearsInIndustryEnum Uninitialized = "-1";
        public static readonly YearsInIndustryEnum N1 = "1";
        public static readonly YearsInIndustryEnum N2 = "2";
        public static readonly YearsInIndustryEnum Y3 = "3";
        public static readonly YearsInIndustryEnum Y4 = "4";
        public static readonly YearsInIndustryEnum YN = "0";
        private static readonly Dictionary<YearsInIndustryEnum, string> r_descriptions = new Dictionary<YearsInIndustryEnum, string>
        {
            {N1, "1 Year"},
            {N2, "2 Years"},
            {Y3, "3 Years"},
            {Y4, "4 or More Years"},
            {YN, "New to Industry"},
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(YearsInIndustryEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            return result;
        }
    }

    public class YearsInIndustryEnum : EnumString, System.IEquatable<YearsInIndustryEnum>, System.IComparable<YearsInIndustryEnum>
    {
        public YearsInIndustryEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// Uses int.ToString, so 4 becomes "4", the same text as Y4's code.
        /// </summary>
        public YearsInIndustryEnum(int value) : base(value.ToString())
        {
        }

        public static implicit operator YearsInIndustryEnum(string value)
        {
            return new YearsInIndustryEnum(value);
        }

        public static implicit operator YearsInIndustryEnum(int value)
        {
            return new YearsInIndustryEnum(value);
        }

        public static implicit operator string(YearsInIndustryEnum value)
        {
            return value?.ToString();
        }

        public static implicit operator int(YearsInIndustryEnum value)
        {
            // Goes through the string operator, so a null instance passes null. A failed parse
            // leaves result at 0, which means YN ("0"), a null instance and unparsable text all
            // come out as 0, while Uninitialized gives -1.
            _ = int.TryParse(value, out int result);
            return result;
        }

        public bool Equals(YearsInIndustryEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(YearsInIndustryEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
