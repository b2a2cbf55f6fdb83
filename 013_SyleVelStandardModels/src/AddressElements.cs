/*
 * Bit flags naming address parts; combine them with OR, and None is zero.
 */
namespace SyleVel.Standard.Models;

[Flags]
public enum AddressElements
{
    None,
    StreetAddress = 1 << 0,
    AptSuiteOther = 1 << 1,
    State = 1 << 2,
    City = 1 << 3,
    Zip = 1 << 4,
    Zip4 = 1 << 5,
    County = 1 << 6,
}
