/*
 * Defines a string-backed enumeration of the date kinds a background check record can carry, each
 * value stored as its field name, and a lookup that turns a value into its display label. The
 * class converts to and from string implicitly; the static holder creates its twelve values
 * through that conversion and then keys a label dictionary on them, which GetDisplay reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class BackgroundCheckRecordDateTypeEnum : EnumString, IEquatable<BackgroundCheckRecordDateTypeEnum>, IComparable<BackgroundCheckRecordDateTypeEnum>
    {
        public BackgroundCheckRecordDateTypeEnum(string value) : base(value) { }

        /// <summary>
        /// Lets fields and callers assign plain strings, as in Conviction = nameof(Conviction),
        /// which stores the text "Conviction" in a new instance.
        /// </summary>
        public static implicit operator BackgroundCheckRecordDateTypeEnum(string value)
        {
            return new BackgroundCheckRecordDateTypeEnum(value);
        }

        /// <summary>
        /// If the BackgroundCheckRecordDateTypeEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> BackgroundCheckRecordDateTypeEnum to cast to a string </param>
        public static implicit operator string(BackgroundCheckRecordDateTypeEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        /// <summary>
        /// Both typed comparisons defer entirely to the base type, so equality and ordering follow
        /// whatever rules it applies to the wrapped text.
        /// </summary>
        public bool Equals(BackgroundCheckRecordDateTypeEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(BackgroundCheckRecordDateTypeEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// This class represents the different dates we can get back from APR's background check record.
    /// </summary>
    public static class BackgroundCheckRecordDateType
    {
        /// <summary>
        /// Conviction is the only field here marked with the DefaultEnumStringValue attribute.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly BackgroundCheckRecordDateTypeEnum Conviction = nameof(Conviction);
        public static readonly BackgroundCheckRecordDateTypeEnum Disposition = nameof(Disposition);
        public static readonly BackgroundCheckRecordDateTypeEnum Offense = nameof(Offense);
        public static readonly BackgroundCheckRecordDateTypeEnum Filed = nameof(Filed);
        public static readonly BackgroundCheckRecordDateTypeEnum Release = nameof(Release);
        public static readonly BackgroundCheckRecordDateTypeEnum Admitted = nameof(Admitted);
        public static readonly BackgroundCheckRecordDateTypeEnum Parole = nameof(Parole);
        public static readonly BackgroundCheckRecordDateTypeEnum Arrest = nameof(Arrest);
        public static readonly BackgroundCheckRecordDateTypeEnum Probation = nameof(Probation);
        public static readonly BackgroundCheckRecordDateTypeEnum Sentence = nameof(Sentence);
        public static readonly BackgroundCheckRecordDateTypeEnum Arraignment = nameof(Arraignment);
        public static readonly BackgroundCheckRecordDateTypeEnum Plea = nameof(Plea);

        /// <summary>
        /// Every label equals its value's text, so GetDisplay here mostly confirms that a value is
        /// known: mapped values come back unchanged and anything else gives null. The dictionary
        /// must stay below the fields it reads, since static initializers run in order.
        /// </summary>
        private static readonly Dictionary<BackgroundCheckRecordDateTypeEnum, string> r_descriptions =
            new Dictionary<BackgroundCheckRecordDateTypeEnum, string>()
            {
                { Conviction, "Conviction" },
                { Disposition, "Disposition" },
                { Offense, "Offense" },
                { Filed, "Filed" },
                { Release, "Release" },
                { Admitted, "Admitted" },
                { Parole, "Parole" },
                { Arrest, "Arrest" },
                { Probation, "Probation" },
                { Sentence, "Sentence" },
                { Arraignment, "Arraignment" },
                { Plea, "Plea" }
            };

        public static string GetDisplay(BackgroundCheckRecordDateTypeEnum value)
        {
            string description;
            // A miss leaves description null, which is returned; a null argument throws
            // ArgumentNullException from the dictionary.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
