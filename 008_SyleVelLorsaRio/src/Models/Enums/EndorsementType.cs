/*
 * Endorsement kinds numbered from 1, so the default value 0 matches no named member.
 */
namespace SyleVel.LorsaRio.Models.Enums;

public enum EndorsementType
{
    AddVehicle = 1,
    RemoveVehicle = 2,
    AddDriver = 3,
    RemoveDriver = 4
}
