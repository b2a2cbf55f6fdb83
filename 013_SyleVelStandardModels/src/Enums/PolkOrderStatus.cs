/*
 * Defines a string-backed enumeration of ten order states, each stored as text matching its field
 * name, and a label lookup over them. The static holder builds its values through the implicit
 * string conversion, then keys a description dictionary on them for GetDisplay. Labels differ from
 * stored text for most values, for example ReOrder is shown as "Re-Order".
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    [Serializable]
    public class PolkOrderStatusEnum : EnumString, IEquatable<PolkOrderStatusEnum>, IComparable<PolkOrderStatusEnum>
    {
        public PolkOrderStatusEnum(string value) : base(value) { }

        /// <summary>
        /// Builds a new instance per call, so matching against the fields below depends on the base
        /// type's equality, not on object identity.
        /// </summary>
        public static implicit operator PolkOrderStatusEnum(string value)
        {
            return new PolkOrderStatusEnum(value);
        }

        /// <summary>
        /// If the PolkOrderStatusEnum is null, will return null instead of throwing a NullReferenceException.
        /// </summary>
        /// <param name="value"> PolkOrderStatusEnum to cast to a string </param>
        public static implicit operator string(PolkOrderStatusEnum value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public bool Equals(PolkOrderStatusEnum other)
        {
            return base.Equals(other);
        }

        public int CompareTo(PolkOrderStatusEnum other)
        {
            return base.CompareTo(other);
        }
    }

    public static class PolkOrderStatus
    {
        /// <summary>
        /// The DefaultEnumStringValue marker sits on NotOrdered, not on the separate Uninitialized
        /// value.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly PolkOrderStatusEnum NotOrdered = nameof(NotOrdered);
        public static readonly PolkOrderStatusEnum Ordered = nameof(Ordered);
        public static readonly PolkOrderStatusEnum ReOrder = nameof(ReOrder);
        public static readonly PolkOrderStatusEnum NotFound = nameof(NotFound);
        public static readonly PolkOrderStatusEnum NotApplicable = nameof(NotApplicable);
        public static readonly PolkOrderStatusEnum OrderedNoRecord = nameof(OrderedNoRecord);
        public static readonly PolkOrderStatusEnum NADAOrdered = nameof(NADAOrdered);
        public static readonly PolkOrderStatusEnum NADAOrderedNoRecord = nameof(NADAOrderedNoRecord);
        public static readonly PolkOrderStatusEnum OrderFreeze = nameof(OrderFreeze);
        /// <summary>
        /// Written as a literal instead of nameof, but it holds the same text as its name,
        /// "Uninitialized".
        /// </summary>
        public static readonly PolkOrderStatusEnum Uninitialized = "Uninitialized";

        /// <summary>
        /// Static initializers run top to bottom, so this dictionary must remain after all ten
        /// fields; otherwise its keys would be null and type initialization would fail.
        /// </summary>
        private static readonly Dictionary<PolkOrderStatusEnum, string> r_descriptions =
            new Dictionary<PolkOrderStatusEnum, string>()
            {
                { NotOrdered, "Not Ordered" },
                { Ordered, "Ordered" },
                { ReOrder, "Re-Order" },
                { NotFound, "Not Found" },
                { NotApplicable, "Not Applicable" },
                { OrderedNoRecord, "Ordered No Record" },
                { NADAOrdered, "NADA Ordered" },
                { NADAOrderedNoRecord, "NADA Ordered - No Record" },
                { OrderFreeze, "Order Freeze" },
                { Uninitialized, "Uninitialized" }
            };

        public static string GetDisplay(PolkOrderStatusEnum value)
        {
            string description;
            // Text not among the ten values returns null; a null argument throws
            // ArgumentNullException from TryGetValue.
            r_descriptions.TryGetValue(value, out description);
            return description;
        }
    }
}
