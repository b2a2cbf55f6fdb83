/*
 * Tests whether an EnumString equals any listed value, using its default equality.
 */
using System.Linq;

namespace SyleVel.Standard.Models.Extensions;

public static class EnumStringExtensions
{
    public static bool IsFoundIn(this EnumString value, params EnumString[] list)
    {
        return list.Contains(value);
    }
}
