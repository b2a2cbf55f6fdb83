/*
 * Request for vehicle data, combining the vehicle description, the VIN or pattern, the product
 * context and several dates.
 */
using System;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleDataApiRequest
    {
        public string BodyStyle { get; set; }
        public int FirmId { get; set; }
        public bool IsIncompleteChassis { get; set; }
        public bool IsInternalUser { get; set; }
        public bool IsRenewal { get; set; }
        public int ModelYear { get; set; }
        /// <summary>
        /// The four dates here are non-nullable, so any left unset reads as DateTime.MinValue and
        /// can't be told apart from a real value by a null check.
        /// </summary>
        public DateTime PolkRatingDate { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public DateTime RatingDate { get; set; }
        public string State { get; set; }
        public string SubProduct { get; set; }
        public string VehicleClass { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleMakeDisplayValue { get; set; }
        public string VehicleModel { get; set; }
        /// <summary>
        /// Boolean flags default to false, so a caller that leaves one unset sends false.
        /// </summary>
        public bool IsVehicleNotFound { get; set; }
        public string VehicleType { get; set; }
        /// <summary>
        /// A single string carries either a full VIN or a pattern.
        /// </summary>
        public string VinOrPattern { get; set; }
        public string VehicleCategory { get; set; }
        public DateTime OriginalEffectiveDate { get; set; }
        public DateTime EffectiveDate { get; set; }
    }
}
