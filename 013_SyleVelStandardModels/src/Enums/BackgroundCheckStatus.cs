using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// Enum type to represent the possible statuses of a background check.
    /// </summary>
    [Serializable]
    public class BackgroundCheckStatusEnum : EnumString, IEquatable<BackgroundCheckStatusEnum>, IComparable<BackgroundCheckStatusEnum>
    {
        /// <summary>
        /// Any text is accepted; statuses outside BackgroundCheckStatus display as null.
        /// </summary>
        public BackgroundCheckStatusEnum(string value) : base(value) { }

        /// <summary>
        /// Each conversion makes a new instance, so status checks rely on EnumString equality
        /// rather than reference identity.
        /// </summary>
        public static implicit operator BackgroundCheckStatusEnum(string value)
        {
            return new BackgroundCheckStatusEnum(value);
        }

        /// <summary>
        /// If the BackgroundCheckStatusEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> BackgroundCheckStatusEnum to cast to a string </param>
        public static implicit operator string(BackgroundCheckStatusEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(BackgroundCheckStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(BackgroundCheckStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// Static class to represent the possible statuses of a background check.
    /// </summary>
    public static class BackgroundCheckStatus
    {
        /// <summary>
        /// Background check yet to be ordered represented by NotOrdered.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly BackgroundCheckStatusEnum NotOrdered = nameof(NotOrdered);
        /// <summary>
        /// Background check clear represented by Clear.
        /// </summary>
        public static readonly BackgroundCheckStatusEnum Clear = nameof(Clear);
        /// <summary>
        /// System down represented by Down.
        /// </summary>
        public static readonly BackgroundCheckStatusEnum Down = nameof(Down);
        /// <summary>
        /// Error on order represented by Error.
        /// </summary>
        public static readonly BackgroundCheckStatusEnum Error = nameof(Error);
        /// <summary>
        /// Background check ordered represented by Ordered.
        /// </summary>
        public static readonly BackgroundCheckStatusEnum Ordered = nameof(Ordered);
        /// <summary>
        /// Reorder background check required represented by ReOrderReq.
        /// </summary>
        public static readonly BackgroundCheckStatusEnum ReOrderReq = nameof(ReOrderReq);

        /// <summary>
        /// Keys are listed in a different order from the fields, which does not matter for a
        /// dictionary. The table must still be declared after the fields; otherwise its keys would
        /// be null and the type initializer would throw.
        /// </summary>
        private static readonly Dictionary<BackgroundCheckStatusEnum, string> r_descriptions =
            new Dictionary<BackgroundCheckStatusEnum, string>()
            {
                { Clear, "Clear" },
                { Down, "Down" },
                { Error, "Error" },
                { NotOrdered, "Not Ordered" },
                { Ordered, "Ordered" },
                { ReOrderReq, "Reorder Required" }
            };

        /// <summary>
        /// Gets the description of the hit status value passed, or null if not found in the dictionary r_descriptions.
        /// </summary>
        /// <param name="value"> Value to be used for lookup in the r_descriptions dictionary </param>
        /// <returns></returns>
        public static string GetDisplay(BackgroundCheckStatusEnum value)
        {
            // TryGetValue leaves description null on a miss, which is where the null return comes
            // from. A null key throws instead.
            string description;
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
