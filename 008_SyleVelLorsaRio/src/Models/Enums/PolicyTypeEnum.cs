/*
 * Policy types numbered from PPA at 1 through AH at 5, so the value 0 matches none of them.
 */
namespace SyleVel.LorsaRio.Models.Enums
{
    public enum PolicyTypeEnum
    {
        PPA = 1,
        CV,
        HO,
        MC,
        AH
    }
}
