namespace SyleVel;

using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

public static class Enumeration
{
    /// <summary>
    /// Returns the Maximum Value of an Enumeration.
    /// </summary>
    /// <typeparam name="TEnum">IEnumerable type.</typeparam>
    /// <param name="source">IEnumerable type.</param>
    /// <returns>Max value of the enum used.</returns>
    public static int MaxValue<TEnum>(this TEnum source)
        where TEnum : Enum
    {
        // Cast to int throws for enums whose underlying type is not int, and Max throws on an enum
        // with no members.
        return Enum.GetValues(typeof(TEnum))
                    .Cast<int>().Max();
    }

    /// <summary>
    /// Extracts the description from the descriptor.
    /// </summary>
    /// <typeparam name="TEnum">Enumeration value.</typeparam>
    /// <param name="source">Source enum type.</param>
    /// <param name="description">Description value.</param>
    public static bool TryGetDescription<TEnum>(this TEnum source, out string description)
        where TEnum : Enum
    {
        // GetField returns null when the value is not a named member, for example a combined flags
        // value or an undefined number.
        var memberInfo = typeof(TEnum).GetField(source.ToString());

        // Set before any return so the out value is never left unassigned; callers get an empty
        // string on failure.
        description = string.Empty;

        if (memberInfo is null)
        {
            return false;
        }

        var descriptors = memberInfo.GetCustomAttributes<DescriptionAttribute>();

        if (descriptors != null && descriptors.Any())
        {
            // Only the first DescriptionAttribute is used when several are present.
            description = descriptors.First().Description;
            return true;
        }

        return false;
    }
}
