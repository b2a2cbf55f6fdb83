/*
 * Holds the state, ZIP code, rating date, product, vehicle type and restriction value for a
 * physical damage restriction check, serialized under camel-case JSON names.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    /// <summary>
    /// Has no opt-in attribute, so Json.NET would also serialize any public property added later
    /// without JsonProperty.
    /// </summary>
    public class HasPhysicalDamageRestrictionRequest
    {
        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("ratingDate")]
        public DateTime RatingDate { get; set; }

        [JsonProperty("physicalDamageRestriction")]
        public string PhysicalDamageRestriction { get; set; }

        [JsonProperty("product")]
        public string Product { get; set; }

        [JsonProperty("vehicleType")]
        public string VehicleType { get; set; }
    }
}
