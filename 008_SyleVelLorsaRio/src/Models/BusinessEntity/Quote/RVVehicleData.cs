/*
 * Describes a recreation vehicle on a quote by adding RV details to QuoteVehicle, with defaults
 * that a new instance gets before any setter runs.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    public class RVVehicleData : QuoteVehicle
    {
        /// <summary>
        /// Defaults to RV, so a new instance is categorized even when the caller never sets
        /// Category.
        /// </summary>
        public string Category { get; set; } = "RV";

        public int Year { get; set; }

        public string Type { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        /// <summary>
        /// Nullable, so an unknown slide count stays distinct from zero slides.
        /// </summary>
        public int? Slides { get; set; }

        public string Style { get; set; }

        public GaragingAddress Address { get; set; }

        public bool IsTitledToLLC { get; set; }

        // Special Data Fields
        // Expected Special Data Fields derived from legacy code examined
        public string Ownership { get; set; }

        public string AnnualUsage { get; set; }

        public string MakeDescriptionManual { get; set; }

        public string ModelManual { get; set; }

        public string PrimaryUse { get; set; }

        /// <summary>
        /// Starts at 1, not 0, unless a caller assigns another driver.
        /// </summary>
        public int PrincipalAssignedDriverId { get; set; } = 1;

        public bool IsNotFound { get; set; }

        public string RVLength { get; set; }

        public double AverageValue { get; set; }

        public string AntiTheft { get; set; }
    }
}
