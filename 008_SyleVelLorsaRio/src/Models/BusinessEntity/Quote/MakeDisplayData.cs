/*
 * Pairs a vehicle make with its display description and vehicle type.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    public class MakeDisplayData
    {
        public string Description { get; set; }
        public string Make { get; set; }
        public string VehicleType { get; set; }
    }
}
