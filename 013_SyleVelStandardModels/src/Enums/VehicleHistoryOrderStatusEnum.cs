/*
 * Wraps a vehicle history status string through EnumString, with implicit conversions both ways so
 * VehicleHistoryOrderStatus can declare its values from string literals.
 */
using System;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// VehicleHistoryOrderStatusEnum holds static enum values of VehicleHistoryOrderStatus
    /// </summary>
    public class VehicleHistoryOrderStatusEnum : EnumString, IEquatable<VehicleHistoryOrderStatusEnum>, IComparable<VehicleHistoryOrderStatusEnum>
    {
        public VehicleHistoryOrderStatusEnum(string value) : base(value)
        {
        }

        /// <summary>
        /// Each call creates a fresh instance.
        /// </summary>
        public static implicit operator VehicleHistoryOrderStatusEnum(string value)
        {
            return new VehicleHistoryOrderStatusEnum(value);
        }

        /// <summary>
        /// Gives null for a null instance rather than throwing.
        /// </summary>
        public static implicit operator string(VehicleHistoryOrderStatusEnum value)
        {
            return value?.ToString();
        }

        /// <summary>
        /// Delegates to EnumString, so typed and base equality agree.
        /// </summary>
        public bool Equals(VehicleHistoryOrderStatusEnum other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Sorting follows EnumString's ordering.
        /// </summary>
        public int CompareTo(VehicleHistoryOrderStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }
}
