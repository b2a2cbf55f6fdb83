/*
 * Bit flags for vehicle history findings; Accidents | BrandedTitle gives 3, and None means
 * neither.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;

[Flags]
public enum VehicleHistoryFlags
{
    None = 0,
    Accidents = 1,
    BrandedTitle = 2
}
