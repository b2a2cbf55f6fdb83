/*
 * Policy product kinds, numbered by position from zero, so Other is 6.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    public enum PolicyProducts
    {
        PPPA,
        PPA,
        PKG,
        HO,
        MC,
        BELMETO,
        Other
    }
}
