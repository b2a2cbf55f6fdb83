using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class BackgroundCheckDispositionEnum : EnumString, IEquatable<BackgroundCheckDispositionEnum>, IComparable<BackgroundCheckDispositionEnum>
    {
        /// <summary>
        /// Any text is accepted; outcomes outside BackgroundCheckDisposition display as null.
        /// </summary>
        public BackgroundCheckDispositionEnum(string value) : base(value) { }

        public static implicit operator BackgroundCheckDispositionEnum(string value)
        {
            return new BackgroundCheckDispositionEnum(value);
        }

        /// <summary>
        /// If the BackgroundCheckDispositionEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> BackgroundCheckDispositionEnum to cast to a string </param>
        public static implicit operator string(BackgroundCheckDispositionEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(BackgroundCheckDispositionEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(BackgroundCheckDispositionEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// This class represents the different dispositions we can get back from APR's background check.
    /// </summary>
    public static class BackgroundCheckDisposition
    {
        /// <summary>
        /// Conviction is the default, so an unset disposition reads as Conviction rather than as
        /// empty.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly BackgroundCheckDispositionEnum Conviction = nameof(Conviction);
        public static readonly BackgroundCheckDispositionEnum Adverse = nameof(Adverse);

        /// <summary>
        /// Must stay after the fields. Static initialization runs in order, so moving it up would
        /// insert null keys and throw.
        /// </summary>
        private static readonly Dictionary<BackgroundCheckDispositionEnum, string> r_descriptions =
            new Dictionary<BackgroundCheckDispositionEnum, string>()
            {
                { Conviction, "Conviction" },
                { Adverse, "Adverse" }
            };

        /// <summary>
        /// An unknown value returns null, and a null argument throws.
        /// </summary>
        public static string GetDisplay(BackgroundCheckDispositionEnum value)
        {
            string description;
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
