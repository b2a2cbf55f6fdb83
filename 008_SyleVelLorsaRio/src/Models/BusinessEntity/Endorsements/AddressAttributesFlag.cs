/*
 * Bit flags for an address's endorsement state that combine, for example New | Cancelled gives 3.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

[Flags]
public enum AddressAttributesFlag
{
    None = 0x00000000,
    New = 0x00000001,
    Cancelled = 0x00000002,
    Deleted = 0x00000004
}
