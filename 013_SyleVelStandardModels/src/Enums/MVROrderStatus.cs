/*
 * Lists the MVR order statuses as static instances and maps each one to display text through a
 * private table read by GetDisplay.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    /// <summary>
    /// MVROrderStatusEnum holds static enum values of MVROrderStatus
    /// </summary>
    public static class MVROrderStatus
    {
        /// <summary>
        /// NotOrdered is the value marked with DefaultEnumStringValue.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly MVROrderStatusEnum NotOrdered = "NotOrdered";
        public static readonly MVROrderStatusEnum Bypass = "Bypass";
        public static readonly MVROrderStatusEnum Clear = "Clear";
        public static readonly MVROrderStatusEnum Down = "Down";
        public static readonly MVROrderStatusEnum Error = "Error";
        public static readonly MVROrderStatusEnum NoHit = "NoHit";
        public static readonly MVROrderStatusEnum Ordered = "Ordered";
        public static readonly MVROrderStatusEnum ReOrderReq = "ReOrderReq";
        public static readonly MVROrderStatusEnum DHIClear = "DHIClear";

        /// <summary>
        /// Declared after the values so they are already assigned when it is built; there is an
        /// entry for each of the nine values, for example DHIClear to "DHI Clear".
        /// </summary>
        private static readonly Dictionary<MVROrderStatusEnum, string> r_descriptions = new Dictionary<MVROrderStatusEnum, string>
        {
            { Bypass, "Bypass" },
            { Clear, "Clear" },
            { Down, "Down" },
            { Error, "Error" },
            { NoHit, "No Hit" },
            { NotOrdered, "Not Ordered" },
            { Ordered, "Ordered" },
            { ReOrderReq, "Reorder Required" },
            { DHIClear, "DHI Clear" }
        };

        /// <summary>
        /// A value missing from the table makes TryGetValue leave display at its default, so the
        /// method returns null.
        /// </summary>
        public static string GetDisplay(MVROrderStatusEnum value)
        {
            r_descriptions.TryGetValue(value, out var display);
            return display;
        }
    }
}
