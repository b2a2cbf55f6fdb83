/*
 * One vehicle type, with its code, description, category, and self-propelled and full-timer flags.
 */
namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleTypeItem
    {
        public string TypeCode { get; set; }
        public string TypeDescription { get; set; }
        public string VehicleCategory { get; set; }
        public bool IsSelfPropelled { get; set; }
        public bool IsFulltimer { get; set; }
    }
}
