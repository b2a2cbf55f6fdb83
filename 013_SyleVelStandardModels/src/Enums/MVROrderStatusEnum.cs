/*
 * String-backed MVR order status type: EnumString holds the value and the implicit conversions let
 * MVROrderStatus assign string literals directly.
 */
using System;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// MVROrderStatusEnum holds static enum values of MVROrderStatus
    /// </summary>
    public class MVROrderStatusEnum : EnumString, IEquatable<MVROrderStatusEnum>, IComparable<MVROrderStatusEnum>
    {
        /// <summary>
        /// Passes the string to EnumString unchanged.
        /// </summary>
        public MVROrderStatusEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// A new object is built on every conversion, so identity can't be used to match two
        /// statuses.
        /// </summary>
        public static implicit operator MVROrderStatusEnum(string value)
        {
            return new MVROrderStatusEnum(value);
        }

        /// <summary>
        /// Null-conditional access returns null for a null instance.
        /// </summary>
        public static implicit operator string(MVROrderStatusEnum value)
        {
            return value?.ToString();
        }

        /// <summary>
        /// Typed equality simply forwards to EnumString.
        /// </summary>
        public bool Equals(MVROrderStatusEnum other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Order comes from EnumString's CompareTo.
        /// </summary>
        public int CompareTo(MVROrderStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
