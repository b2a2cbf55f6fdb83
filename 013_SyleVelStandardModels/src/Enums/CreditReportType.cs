using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// Enum type to represent the different creditReportTypes.
    /// </summary>
    [Serializable]
    public class CreditReportTypeEnum : EnumString, IEquatable<CreditReportTypeEnum>, IComparable<CreditReportTypeEnum>
    {
        /// <summary>
        /// Any text is accepted; report kinds outside CreditReportType display as null.
        /// </summary>
        public CreditReportTypeEnum(string value) : base(value) { }

        /// <summary>
        /// Each conversion creates a new instance, so comparisons depend on EnumString equality.
        /// </summary>
        public static implicit operator CreditReportTypeEnum(string value)
        {
            return new CreditReportTypeEnum(value);
        }

        /// <summary>
        /// If the CreditReportTypeEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> CreditReportTypeEnum to cast to a string </param>
        public static implicit operator string(CreditReportTypeEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(CreditReportTypeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(CreditReportTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// Static class to represent the creditReportType.
    /// </summary>
    public static class CreditReportType
    {
        /// <summary>
        /// str Uninitialized represented by Uninitialized.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly CreditReportTypeEnum Uninitialized = nameof(Uninitialized);
        /// <summary>
        /// CreditReportType CreditReport represented by CreditReport.
        /// </summary>
        public static readonly CreditReportTypeEnum CreditReport = nameof(CreditReport);
        /// <summary>
        /// CreditReportType TrueRisk represented by TrueRisk.
        /// </summary>
        public static readonly CreditReportTypeEnum TrueRisk = nameof(TrueRisk);
        /// <summary>
        /// CreditReportType SecondaryCreditReport represented by SecondaryCreditReport.
        /// </summary>
        public static readonly CreditReportTypeEnum SecondaryCreditReport = nameof(SecondaryCreditReport);

        /// <summary>
        /// Declared after the fields because static fields initialize in textual order. Moving it
        /// earlier would add null keys and make the type initializer throw.
        /// </summary>
        private static readonly Dictionary<CreditReportTypeEnum, string> r_descriptions =
            new Dictionary<CreditReportTypeEnum, string>()
            {
                { Uninitialized, "Uninitialized" },
                { CreditReport, "Credit Report" },
                { TrueRisk, "True Risk" },
                { SecondaryCreditReport, "Secondary Credit Report" }
            };

        /// <summary>
        /// Gets the description of the CreditReportType value passed, or null if not found in the dictionary r_descriptions.
        /// </summary>
        /// <param name="value"> Value to be used for lookup in the r_descriptions dictionary </param>
        /// <returns></returns>
        public static string GetDisplay(CreditReportTypeEnum value)
        {
            // A miss leaves description null and returns it, and a null argument throws
            // ArgumentNullException.
            string description;
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
