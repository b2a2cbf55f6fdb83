/*
 * Defines province and territory codes as shared instances of a string-backed type, each code
 * being the place name itself, and pairs each with display text. The table is filled during static
 * initialization from the fields above it and is read by GetDisplay. For every place the display
 * text equals the code, so only the Uninitialized entry shows something different from its code.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class Province
    {
        [DefaultEnumStringValue]
        public static readonly ProvinceEnum Uninitialized = string.Empty;

        public static readonly ProvinceEnum Alberta = "Alberta";
        public static readonly ProvinceEnum BritishColumbia = "British Columbia";
        public static readonly ProvinceEnum Manitoba = "Manitoba";
        public static readonly ProvinceEnum NewBrunswick = "New Brunswick";
        public static readonly ProvinceEnum NewfoundlandLabrador = "Newfoundland/Labrador";
        public static readonly ProvinceEnum NorthwestTerritories = "Northwest Territories";
        public static readonly ProvinceEnum NovaScotia = "Nova Scotia";
        public static readonly ProvinceEnum Nunavut = "Nunavut";
        public static readonly ProvinceEnum Ontario = "Ontario";
        public static readonly ProvinceEnum PrinceEdwardIsland = "Prince Edward Island";
        public static readonly ProvinceEnum Quebec = "Quebec";
        public static readonly ProvinceEnum Saskatchewan = "Saskatchewan";
        public static readonly ProvinceEnum Yukon = "Yukon";

        /// <summary>
        /// There are fourteen entries, one for each field, so only codes from outside this class
        /// miss the lookup.
        /// </summary>
        private static readonly Dictionary<ProvinceEnum, string> r_descriptions = new Dictionary<ProvinceEnum, string>
        {
            { Alberta, "Alberta" },
            { BritishColumbia, "British Columbia" },
            { Manitoba, "Manitoba" },
            { NewBrunswick, "New Brunswick" },
            { NewfoundlandLabrador, "Newfoundland/Labrador" },
            { NorthwestTerritories, "Northwest Territories" },
            { NovaScotia, "Nova Scotia" },
            { Nunavut, "Nunavut" },
            { Ontario, "Ontario" },
            { PrinceEdwardIsland, "Prince Edward Island" },
            { Quebec, "Quebec" },
            { Saskatchewan, "Saskatchewan" },
            { Yukon, "Yukon" },
            {Uninitialized, "Uninitialized" }
        };

        public static string GetDisplay(ProvinceEnum value)
        {
            _ = r_descriptions.TryGetValue(value, out string result);
            // A string such as "Ontario", converted to ProvinceEnum, finds the Ontario entry only
            // if base equality compares by text. A miss returns null.
            return result;
        }
    }

    public class ProvinceEnum : EnumString, System.IEquatable<ProvinceEnum>, System.IComparable<ProvinceEnum>
    {
        public ProvinceEnum(string value) : base(value)
        {
        }

        public static implicit operator ProvinceEnum(string value)
        {
            // Builds a new instance on every call, including for text that is not a province.
            return new ProvinceEnum(value);
        }

        public static implicit operator string(ProvinceEnum value)
        {
            return value?.ToString();
        }

        public bool Equals(ProvinceEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(ProvinceEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
