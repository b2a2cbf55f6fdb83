/*
 * Bit flags marking driver traits on an endorsement that combine, for example NewDriver |
 * GoodStudent gives 3.
 */
namespace SyleVel.LorsaRio.Models.Enums;

[Flags]
public enum EndorsementDriverFlags
{
    None = 0,
    NewDriver = 0x00000001,
    GoodStudent = 0x00000002,
    StudentAway = 0x00000004,
    AccidentViolations = 0x00000008,
    DynamicDrive = 0x00000010,
    CommercialDriver = 0x00000020,
    WorksFromHome = 0x00000040
}
