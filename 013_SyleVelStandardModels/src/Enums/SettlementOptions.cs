/*
 * Defines a string-backed enumeration of settlement options and a lookup from each value to a
 * display label. Most values are built from nameof with a Substring, the default from a literal,
 * and all pass through the implicit string conversion before keying the dictionary that GetDisplay
 * reads.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class SettlementOptionsEnum : EnumString, IEquatable<SettlementOptionsEnum>, IComparable<SettlementOptionsEnum>
    {
        public SettlementOptionsEnum(string value) : base(value) { }

        /// <summary>
        /// Each assignment below passes through this conversion, creating one instance per field.
        /// </summary>
        public static implicit operator SettlementOptionsEnum(string value)
        {
            return new SettlementOptionsEnum(value);
        }

        /// <summary>
        /// If the SettlementOptionsEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> SettlementOptionsEnum to cast to a string </param>
        public static implicit operator string(SettlementOptionsEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(SettlementOptionsEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(SettlementOptionsEnum other)
        {
            return base.CompareTo(other);
        }
    }
    public static class SettlementOptions
    {
        /// <summary>
        /// Uninitialized is the attributed default and maps to an empty label.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly SettlementOptionsEnum Uninitialized = "Uninitialized";
        /// <summary>
        /// nameof(ACV) is "ACV", three characters, so Substring(0, 3) returns the whole name; every
        /// Substring count below likewise equals its name's length, for example ten for
        /// "ReplaceOEM". If a rename made a name shorter than its count, Substring would throw
        /// ArgumentOutOfRangeException and the type would fail to initialize.
        /// </summary>
        public static readonly SettlementOptionsEnum ACV = nameof(ACV).Substring(0, 3);
        public static readonly SettlementOptionsEnum ACVOEM = nameof(ACVOEM);
        public static readonly SettlementOptionsEnum Agreed = nameof(Agreed).Substring(0, 6);
        public static readonly SettlementOptionsEnum Enhance = nameof(Enhance).Substring(0, 7);
        public static readonly SettlementOptionsEnum Purchase = nameof(Purchase).Substring(0, 8);
        public static readonly SettlementOptionsEnum Replace = nameof(Replace).Substring(0, 7);
        public static readonly SettlementOptionsEnum ReplaceOEM = nameof(ReplaceOEM).Substring(0, 10);

        /// <summary>
        /// Placed after the fields so static initialization has already created every key it adds.
        /// </summary>
        private static readonly Dictionary<SettlementOptionsEnum, string> r_descriptions =
            new Dictionary<SettlementOptionsEnum, string>()
            {
                { Uninitialized, "" },
                { ACV, "ACV" },
                { ACVOEM, "ACV with OEM" },
                { Agreed, "Agreed Value" },
                { Enhance, "Enhanced Replacement Cost" },
                { Purchase, "Purchase Price" },
                { Replace, "Replacement Cost" },
                { ReplaceOEM, "Replacement Cost with OEM" }
            };

        public static string GetDisplay(SettlementOptionsEnum value)
        {
            string description;
            // A miss leaves description null, which is returned.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
