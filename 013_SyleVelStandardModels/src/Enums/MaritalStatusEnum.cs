/*
 * Defines marital status codes as shared instances of a string-backed type and pairs each with
 * display text. Fields are built from short code strings through the implicit conversion. The
 * table below is filled from them once the class initializes, and GetDisplay turns a code back
 * into its text.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class MaritalStatus
    {
        [DefaultEnumStringValue]
        public static readonly MaritalStatusEnum Uninitialized = string.Empty;
        public static readonly MaritalStatusEnum Divorced = "D";
        public static readonly MaritalStatusEnum Married = "M";
        public static readonly MaritalStatusEnum Separated = "P";
        public static readonly MaritalStatusEnum Single = "S";
        public static readonly MaritalStatusEnum Widow = "W";
        public static readonly MaritalStatusEnum DomesticPartnership = "DP";
        public static readonly MaritalStatusEnum CivilUnions = "CU";

        /// <summary>
        /// Keys are the field instances declared above. A lookup with a freshly converted string
        /// finds its entry only if the base type's equality and hashing treat equal text as equal.
        /// </summary>
        private static readonly Dictionary<MaritalStatusEnum, string> r_descriptions = new Dictionary<MaritalStatusEnum, string>
        {
            {Divorced, "Divorced"},
            {Married, "Married"},
            {Separated, "Separated"},
            {Single, "Single"},
            {Widow, "Widow"},
            {DomesticPartnership, "Domestic Partnerships"},
            {CivilUnions, "Civil Untions"},
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(MaritalStatusEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            // A missing code gives null. The table holds one entry for each of the eight fields,
            // so only codes from outside this class miss.
            return result;
        }
    }

    public class MaritalStatusEnum : EnumString, System.IEquatable<MaritalStatusEnum>, System.IComparable<MaritalStatusEnum>
    {
        public MaritalStatusEnum(string value) : base(value)
        {
        }

        public static implicit operator MaritalStatusEnum(string value)
        {
            return new MaritalStatusEnum(value);
        }

        public static implicit operator string(MaritalStatusEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(MaritalStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(MaritalStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
