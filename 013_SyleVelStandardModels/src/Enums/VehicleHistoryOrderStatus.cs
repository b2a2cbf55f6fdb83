/*
 * Lists the vehicle history order statuses and maps each one to display text, where the shown text
 * can differ from the stored string.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// VehicleHistoryOrderStatus holds the displayable values of VehicleHistoryOrderStatusEnum
    /// </summary>
    public static class VehicleHistoryOrderStatus
    {
        [DefaultEnumStringValue]
        public static readonly VehicleHistoryOrderStatusEnum NotOrdered = "NotOrdered";

        public static readonly VehicleHistoryOrderStatusEnum Exclusion = "Exclusion";
        /// <summary>
        /// The stored text is "Nohit" with a lower-case h, which differs from the field name NoHit.
        /// </summary>
        public static readonly VehicleHistoryOrderStatusEnum NoHit = "Nohit";
        public static readonly VehicleHistoryOrderStatusEnum Thin = "Thin";

        /// <summary>
        /// The table pairs Ordered with the display text "Hit", so GetDisplay(Ordered) returns
        /// "Hit" and not "Ordered".
        /// </summary>
        public static readonly VehicleHistoryOrderStatusEnum Ordered = "Ordered";
        public static readonly VehicleHistoryOrderStatusEnum Error = "Error";
        public static readonly VehicleHistoryOrderStatusEnum Ineligible = "Ineligible";

        /// <summary>
        /// Static initializers run in the order they are written, so this table sees the values
        /// above already assigned; it has an entry for each of the seven.
        /// </summary>
        private static readonly Dictionary<VehicleHistoryOrderStatusEnum, string> r_descriptions = new Dictionary<VehicleHistoryOrderStatusEnum, string>
        {
            { NotOrdered, "Not Ordered" },
            { Exclusion, "Exclusion" },
            { NoHit, "No Hit" },
            { Thin, "Thin Hit" },
            { Ordered, "Hit" },
            { Error, "Error" },
            { Ineligible, "Ineligible" }
        };

        /// <summary>
        /// Returns null when the value has no entry.
        /// </summary>
        public static string GetDisplay(VehicleHistoryOrderStatusEnum value)
        {
            r_descriptions.TryGetValue(value, out var display);
            return display;
        }
    }
}
