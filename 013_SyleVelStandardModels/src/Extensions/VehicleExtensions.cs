/*
 * A vehicle counts as full-time by its flag or an RV annual usage of exactly "FullTimer".
 */
using SyleVel.Standard.Models.Vehicles;

namespace SyleVel.Standard.Models.Extensions;

public static class VehicleExtensions
{
    public static bool IsFullTimerOrAnnualUsageFullTimer(this Vehicle vehicle)
    {
        return vehicle.IsFullTimer || vehicle.RVAnnualUsage == "FullTimer";
    }
}
