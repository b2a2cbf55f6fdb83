namespace SyleVel.LorsaRio.Models.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Ordinal comparison that ignores case; two nulls are equal.
    /// </summary>
    public static bool EqualsIgnoreCase(this string source, string value) => string.Equals(source, value, StringComparison.OrdinalIgnoreCase);
}
