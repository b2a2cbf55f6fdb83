/*
 * Marks a driver as cancelled or not; unlike VehicleOptionFlag, it lacks Flags.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    public enum DriverOptionFlag
    {
        None=0,
        Cancelled=1,
        
    }
}
