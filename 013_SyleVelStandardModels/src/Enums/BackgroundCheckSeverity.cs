using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class BackgroundCheckSeverityEnum : EnumString, IEquatable<BackgroundCheckSeverityEnum>, IComparable<BackgroundCheckSeverityEnum>
    {
        /// <summary>
        /// Any text is accepted; severities outside BackgroundCheckSeverity display as null.
        /// </summary>
        public BackgroundCheckSeverityEnum(string value) : base(value) { }

        public static implicit operator BackgroundCheckSeverityEnum(string value)
        {
            return new BackgroundCheckSeverityEnum(value);
        }

        /// <summary>
        /// If the BackgroundCheckSeverityEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> BackgroundCheckSeverityEnum to cast to a string </param>
        public static implicit operator string(BackgroundCheckSeverityEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(BackgroundCheckSeverityEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(BackgroundCheckSeverityEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// This class represents the different severities we can get back from APR's background check record.
    /// </summary>
    public static class BackgroundCheckSeverity
    {
        /// <summary>
        /// Felony is the default, so an unset severity reads as Felony rather than as empty.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly BackgroundCheckSeverityEnum Felony = nameof(Felony);
        public static readonly BackgroundCheckSeverityEnum Other = nameof(Other);

        /// <summary>
        /// Declared after the fields so its keys are not null. Static initialization order makes
        /// this placement required.
        /// </summary>
        private static readonly Dictionary<BackgroundCheckSeverityEnum, string> r_descriptions =
            new Dictionary<BackgroundCheckSeverityEnum, string>()
            {
                { Felony, "Felony" },
                { Other, "Other" }
            };

        /// <summary>
        /// Returns null for any severity other than the two listed. A null argument throws.
        /// </summary>
        public static string GetDisplay(BackgroundCheckSeverityEnum value)
        {
            string description;
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
