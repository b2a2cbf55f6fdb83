/*
 * Money-saver kinds valued zero to five; each name prints with its own casing.
 */
namespace SyleVel.Standard.Models.Enums;

public enum MoneySaverType
{
    homeOwner,
    married,
    military,
    GoPaperless,
    goodSamMembership,
    dynamicDrive
}
