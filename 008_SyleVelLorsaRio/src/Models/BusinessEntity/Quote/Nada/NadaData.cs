/*
 * Carries one vehicle's NADA record: model and build details, value figures, manufacturer codes,
 * and the dates the record runs between. VehicleDataServicesInfo holds it as NADAData.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada
{
    public class NadaData
    {
        public string Axles { get; set; }
        public string CoachDesign { get; set; }
        public string Company { get; set; }
        public string CompanyNumber { get; set; }
        /// <summary>
        /// These dates are not nullable, so unset ones read as DateTime.MinValue.
        /// </summary>
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string FloorPlan { get; set; }
        public string FuelType { get; set; }
        public bool IsLoaded { get; set; }
        public int Length { get; set; }
        public string LengthWidth { get; set; }
        public string Model { get; set; }
        public string ModelNumber { get; set; }
        public string ModelWeb { get; set; }
        public int ModelYear { get; set; }
        public string NumSleep { get; set; }
        public string SelfCont { get; set; }
        public string Style { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// The value figures are text, so arithmetic on them needs parsing first. Only Length and
        /// ModelYear are numeric here.
        /// </summary>
        public string AverageValue { get; set; }
        public string AverageValue2 { get; set; }
        public string HighValue { get; set; }
        public string ListValue { get; set; }
        public string LowValue { get; set; }
        public string VehicleClass { get; set; }
        public string VehicleType { get; set; }
        public string Version { get; set; }
        public string Weight { get; set; }
        public string MotorhomeManufacturerCompNADACode { get; set; }
        public string MotorhomeManufacturerCollNADACode { get; set; }
        public string TrailerManufacturerCompNADACode { get; set; }
        public string TrailerManufacturerCollNADACode { get; set; }
    }
}
