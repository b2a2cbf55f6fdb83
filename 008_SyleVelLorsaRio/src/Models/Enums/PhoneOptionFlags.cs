/*
 * Bit flags for phone contact consent; AllowMarketingCalls | AllowServiceTexts gives 9, and None
 * allows nothing.
 */
namespace SyleVel.LorsaRio.Models.Enums;

[Flags]
public enum PhoneOptionFlags
{
    None = 0x00000000,
    AllowMarketingCalls = 0x00000001,
    AllowMarketingTexts = 0x00000002,
    AllowServiceCalls = 0x00000004,
    AllowServiceTexts = 0x00000008
}
