/*
 * Business lines valued one to seven; the zero default names no member.
 */
namespace SyleVel.Standard.Models.Container.Common.Enums;

public enum LineOfBusinessType
{
    Base = 1,
    AProt = 2,
    Road = 3,
    Life = 4,
    TProt = 5,
    AH = 6,
    TMED = 7,
}
