/*
 * Defines the known current-carrier status values as shared static instances and maps each one to
 * display text through GetDisplay.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums
{
    public static class CurrentCarrierStatus
    {
        /// <summary>
        /// Marked with DefaultEnumStringValue, which sets it apart from the other statuses.
        /// </summary>
        [DefaultEnumStringValue]
        public static readonly CurrentCarrierStatusEnum Uninitialized = string.Empty;

        public static readonly CurrentCarrierStatusEnum Unavailable = "Unavailable";
        public static readonly CurrentCarrierStatusEnum Error = "Error";
        public static readonly CurrentCarrierStatusEnum NotOrdered = "NotOrdered";
        public static readonly CurrentCarrierStatusEnum Hit = "Hit";
        public static readonly CurrentCarrierStatusEnum NoHit = "NoHit";

        /// <summary>
        /// Static initializers run in the order they are written, so the values above are assigned
        /// before this table is built; moving it above them would give null keys and throw.
        /// </summary>
        private static readonly Dictionary<CurrentCarrierStatusEnum, string> r_descriptions = new Dictionary<CurrentCarrierStatusEnum, string>
        {
            { Unavailable, "Unavailable" },
            { NotOrdered, "Not Ordered" },
            { NoHit, "No Hit" },
            { Hit, "Hit" },
            { Error, "Error" },
            { Uninitialized, "Uninitialized" }
        };

        /// <summary>
        /// TryGetValue leaves display null when the value has no entry, so an unknown status gives
        /// null rather than an exception.
        /// </summary>
        public static string GetDisplay(CurrentCarrierStatusEnum value)
        {
            r_descriptions.TryGetValue(value, out var display);
            return display;
        }
    }
}
