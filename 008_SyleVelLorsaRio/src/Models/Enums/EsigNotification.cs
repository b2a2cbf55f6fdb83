/*
 * Electronic signature states with fixed numbers; Outstanding, not None, is the zero default.
 */
namespace SyleVel.LorsaRio.Models.Enums;

public enum EsigNotification
{
    Outstanding = 0,
    Esigned = 1,
    Declined = 2,
    None = 3
}
