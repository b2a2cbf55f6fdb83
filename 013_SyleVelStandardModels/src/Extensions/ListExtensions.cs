using System.Collections.Generic;
using System.Linq;

namespace SyleVel.Standard.Models.Extensions;

public static class ListExtensions
{
    /// <summary>
    /// Converts a list of characters to a string representation by joining the characters together.
    /// </summary>
    /// <param name="list">The list of characters.</param>
    /// <param name="filter">The character to filter out.</param>
    /// <returns>The string representation formed by joining the characters together.</returns>
    public static string ToString(this List<char> list, char filter)
    {
        var chars = list.Where(p => p != filter)
                        .Select(c => c)
                        .ToArray();
        return new string(chars);
    }
}
