/*
 * Wraps a DHI order status string through EnumString, with implicit conversions both ways so the
 * literals in DHIOrderStatus compile.
 */
using System;

namespace SyleVel.Standard.Models.Enums
{
    public class DHIOrderStatusEnum : EnumString, IEquatable<DHIOrderStatusEnum>, IComparable<DHIOrderStatusEnum>
    {
        public DHIOrderStatusEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// Makes a new instance on each conversion, so equal text does not give the same object.
        /// </summary>
        public static implicit operator DHIOrderStatusEnum(string value)
        {
            return new DHIOrderStatusEnum(value);
        }

        /// <summary>
        /// Returns null for a null instance instead of throwing.
        /// </summary>
        public static implicit operator string(DHIOrderStatusEnum value)
        {
            return value?.ToString();
        }

        /// <summary>
        /// Forwards to the EnumString comparison.
        /// </summary>
        public bool Equals(DHIOrderStatusEnum other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Sorting these values follows EnumString's ordering.
        /// </summary>
        public int CompareTo(DHIOrderStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
