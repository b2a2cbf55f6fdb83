/*
 * Defines a string-backed enumeration of three order states, each stored as its field name, plus a
 * label lookup. The static values are built through the implicit string conversion and then used
 * as keys of the dictionary that GetDisplay reads.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class NADAOrderStatusEnum : EnumString, IEquatable<NADAOrderStatusEnum>, IComparable<NADAOrderStatusEnum>
    {
        public NADAOrderStatusEnum(string value) : base(value) { }

        /// <summary>
        /// Each conversion creates a fresh instance, so lookups match dictionary keys only through
        /// the base type's equality and hash code.
        /// </summary>
        public static implicit operator NADAOrderStatusEnum(string value)
        {
            return new NADAOrderStatusEnum(value);
        }

        /// <summary>
        /// If the NADAOrderStatusEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> NADAOrderStatusEnum to cast to a string </param>
        public static implicit operator string(NADAOrderStatusEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(NADAOrderStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(NADAOrderStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }

    public static class NADAOrderStatus
    {
        /// <summary>
        /// NotOrdered is the value marked with DefaultEnumStringValue.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly NADAOrderStatusEnum NotOrdered = nameof(NotOrdered);
        public static readonly NADAOrderStatusEnum Ordered = nameof(Ordered);
        public static readonly NADAOrderStatusEnum OrderedNoRecord = nameof(OrderedNoRecord);

        /// <summary>
        /// Must follow the fields, since static initializers run in textual order and earlier
        /// placement would add null keys.
        /// </summary>
        private static readonly Dictionary<NADAOrderStatusEnum, string> r_descriptions =
            new Dictionary<NADAOrderStatusEnum, string>()
            {
                { NotOrdered, "Not Ordered" },
                { Ordered, "Ordered" },
                { OrderedNoRecord, "Ordered No Record" }
            };

        public static string GetDisplay(NADAOrderStatusEnum value)
        {
            string description;
            // Unlisted values return null, because TryGetValue sets description to its default on
            // a miss.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
