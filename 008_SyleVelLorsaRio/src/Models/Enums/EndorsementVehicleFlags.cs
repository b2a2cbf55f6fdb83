/*
 * Bit flags for vehicle traits on an endorsement; InStorage | OriginalOwner gives 0x0A, and None
 * is 0.
 */
namespace SyleVel.LorsaRio.Models.Enums;

[Flags]
public enum EndorsementVehicleFlags
{
    None = 0,
    ElectronicLowMileage = 0x00000001,
    InStorage = 0x00000002,
    LicensedAndEasilyMoved = 0x00000004,
    OriginalOwner = 0x00000008,
    TitledLimitedLiability = 0x00000010
}
