/*
 * Signature notification states; the default is Outstanding, because None has the value three.
 */
namespace SyleVel.Standard.Models.Api.Enums;

public enum EsigNotification
{
    Outstanding,
    Esigned,
    Declined,
    None
}
