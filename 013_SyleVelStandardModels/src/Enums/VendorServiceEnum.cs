/*
 * Vendor service type backed by a string through EnumString, with implicit conversions so
 * VendorService can assign its values from strings and nameof.
 */
using System;

namespace SyleVel.Standard.Models.Enums
{
    public class VendorServiceEnum : EnumString, IEquatable<VendorServiceEnum>, IComparable<VendorServiceEnum>
    {
        public VendorServiceEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// A separate object is created on every conversion.
        /// </summary>
        public static implicit operator VendorServiceEnum(string value)
        {
            return new VendorServiceEnum(value);
        }

        /// <summary>
        /// A null instance converts to null.
        /// </summary>
        public static implicit operator string(VendorServiceEnum value)
        {
            return value?.ToString();
        }

        /// <summary>
        /// Equality is left to EnumString.
        /// </summary>
        public bool Equals(VendorServiceEnum other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Ordering comes from EnumString.
        /// </summary>
        public int CompareTo(VendorServiceEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
