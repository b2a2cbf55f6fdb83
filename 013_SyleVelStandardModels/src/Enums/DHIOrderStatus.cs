/*
 * Lists the DHI order statuses as static instances and maps each one to display text, for example
 * ReOrderReq to "Reorder Required".
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class DHIOrderStatus
    {
        /// <summary>
        /// NotOrdered carries DefaultEnumStringValue and also has an entry in the table below.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly DHIOrderStatusEnum NotOrdered = "NotOrdered";

        public static readonly DHIOrderStatusEnum Down = "Down";
        public static readonly DHIOrderStatusEnum Error = "Error";
        public static readonly DHIOrderStatusEnum NoHit = "NoHit";
        public static readonly DHIOrderStatusEnum Ordered = "Ordered";
        public static readonly DHIOrderStatusEnum ReOrderReq = "ReOrderReq";

        /// <summary>
        /// Has to come after the fields, because static initializers run in the order they are
        /// written and the keys would otherwise still be null.
        /// </summary>
        private static readonly Dictionary<DHIOrderStatusEnum, string> r_descriptions = new Dictionary<DHIOrderStatusEnum, string>
        {
            { Down, "Down" },
            { Error, "Error" },
            { NoHit, "No Hit" },
            { NotOrdered, "Not Ordered" },
            { Ordered, "Ordered" },
            { ReOrderReq, "Reorder Required" }
        };

        /// <summary>
        /// Returns null for a value that is not in the table.
        /// </summary>
        public static string GetDisplay(DHIOrderStatusEnum value)
        {
            r_descriptions.TryGetValue(value, out var display);
            return display;
        }
    }
}
