/*
 * Numbers the app brands with fixed explicit values, zero through three.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    public enum ApplicationBrand
    {
        BelmeTo = 0,
        Encompass = 1,
        JALTARIX = 2,
        JALTARIX360 = 3
    }
}
