using System;

namespace SyleVel.LorsaRio.ExternalServices.Validations
{
    /// <summary>
    /// Plain contract with no attributes or validation.
    /// </summary>
    public class PhysicalDamageRestrictionRequest
    {
        // State to be validated
        public string State { get; set; }

        // Zip code to be validated
        public string ZipCode { get; set; }

        // Rating Date
        public DateTime RatingDate { get; set; }

        // State of the Physical Damage Restriction
        public string PhysicalDamageRestriction { get; set; }

        // Product to be validated
        public string Product { get; set; }

        // VehicleType to be validated
        public string VehicleType { get; set; }
    }
}
