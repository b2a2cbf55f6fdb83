using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// Enum type to represent the possible statuses of a CLUE check.
    /// </summary>
    [Serializable]
    public class CLUEOrderStatusEnum : EnumString, IEquatable<CLUEOrderStatusEnum>, IComparable<CLUEOrderStatusEnum>
    {
        /// <summary>
        /// Any text is accepted; statuses outside CLUEOrderStatus display as null.
        /// </summary>
        public CLUEOrderStatusEnum(string value) : base(value) { }

        /// <summary>
        /// Each conversion creates a new instance, so comparisons depend on the base class's
        /// equality.
        /// </summary>
        public static implicit operator CLUEOrderStatusEnum(string value)
        {
            return new CLUEOrderStatusEnum(value);
        }

        /// <summary>
        /// If the CLUEOrderStatusEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> CLUEOrderStatusEnum to cast to a string </param>
        public static implicit operator string(CLUEOrderStatusEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(CLUEOrderStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(CLUEOrderStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }

    /// <summary>
    /// Static class to represent the possible statuses of a CLUE order.
    /// </summary>
    public static class CLUEOrderStatus
    {
        /// <summary>
        /// CLUE not ordered represented by NotOrdered.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly CLUEOrderStatusEnum NotOrdered = nameof(NotOrdered);
        /// <summary>
        /// CLUE clear represented by Clear.
        /// </summary>
        public static readonly CLUEOrderStatusEnum Clear = nameof(Clear);
        /// <summary>
        /// System down represented by Down.
        /// </summary>
        public static readonly CLUEOrderStatusEnum Down = nameof(Down);
        /// <summary>
        /// Error on order represented by Error.
        /// </summary>
        public static readonly CLUEOrderStatusEnum Error = nameof(Error);
        /// <summary>
        /// CLUE No Hit represented by NoHit.
        /// </summary>
        public static readonly CLUEOrderStatusEnum NoHit = nameof(NoHit);
        /// <summary>
        /// CLUE Ordered represented by Ordered.
        /// </summary>
        public static readonly CLUEOrderStatusEnum Ordered = nameof(Ordered);
        /// <summary>
        /// Reorder CLUE required represented by ReOrderReq.
        /// </summary>
        public static readonly CLUEOrderStatusEnum ReOrderReq = nameof(ReOrderReq);

        /// <summary>
        /// Renewal policy flagged to not order CLUE represented by Renewal_No.
        /// </summary>
        public static readonly CLUEOrderStatusEnum RenewalNotOrdered = "Renewal_No";

        /// <summary>
        /// Must follow all the fields, including RenewalNotOrdered. A key declared later in the
        /// file would still be null when this table initializes, and initialization would throw.
        /// </summary>
        private static readonly Dictionary<CLUEOrderStatusEnum, string> r_descriptions =
            new Dictionary<CLUEOrderStatusEnum, string>()
            {
                { Clear, "Clear" },
                { Down, "Down" },
                { Error, "Error" },
                { NoHit, "No Hit" },
                { NotOrdered, "Not Ordered" },
                { Ordered, "Ordered" },
                { ReOrderReq, "Reorder Required" },

                { RenewalNotOrdered, "Renewal Not Ordered" }
            };

        /// <summary>
        /// Gets the description of the hit status value passed, or null if not found in the dictionary r_descriptions.
        /// </summary>
        /// <param name="value"> Value to be used for lookup in the r_descriptions dictionary </param>
        /// <returns></returns>
        public static string GetDisplay(CLUEOrderStatusEnum value)
        {
            // A miss leaves description null and returns it, and a null argument throws.
            string description;
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
