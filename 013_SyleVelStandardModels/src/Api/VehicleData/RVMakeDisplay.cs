/*
 * One RV make prepared for display, with its description and vehicle type.
 */
namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVMakeDisplay
    {
        public string Description { get; set; }
        public string Make { get; set; }
        public string VehicleType { get; set; }
    }
}
