/*
 * String-backed status type: it wraps a string through EnumString and converts to and from string
 * implicitly, so CurrentCarrierStatus can declare its values as plain literals.
 */
using System;

namespace SyleVel.Standard.Models.Enums
{
    public class CurrentCarrierStatusEnum : EnumString, IEquatable<CurrentCarrierStatusEnum>, IComparable<CurrentCarrierStatusEnum>
    {
        public CurrentCarrierStatusEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// Each conversion creates a new object, so two conversions of the same text give separate
        /// instances.
        /// </summary>
        public static implicit operator CurrentCarrierStatusEnum(string value)
        {
            return new CurrentCarrierStatusEnum(value);
        }

        /// <summary>
        /// A null instance gives null here without calling ToString.
        /// </summary>
        public static implicit operator string(CurrentCarrierStatusEnum value)
        {
            return value?.ToString();
        }

        /// <summary>
        /// Hands the comparison to EnumString, so this typed Equals gives the same result as the
        /// base comparison.
        /// </summary>
        public bool Equals(CurrentCarrierStatusEnum other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Ordering is whatever EnumString defines, which is what sorting a list of these values
        /// will use.
        /// </summary>
        public int CompareTo(CurrentCarrierStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
