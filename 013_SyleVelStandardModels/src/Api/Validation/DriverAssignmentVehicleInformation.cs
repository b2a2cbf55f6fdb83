/*
 * Vehicle record checked in driver assignment, linking a unit to its principal and secondary
 * driver numbers.
 */
namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverAssignmentVehicleInformation
    {
        /// <summary>
        /// These are plain ints, so a driver number that is not set reads as 0.
        /// </summary>
        public int PrincipalDriverNumber { get; set; }
        public int SecondaryDriverNumber { get; set; }
        public string ProductType { get; set; }
        public string Product { get; set; }
        public int UnitNumber { get; set; }
        public int QuoteNumber { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsCancelled { get; set; }
    }
}
