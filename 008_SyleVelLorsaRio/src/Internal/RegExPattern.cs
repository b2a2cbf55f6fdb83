namespace SyleVel.LorsaRio.Internal;

/// <summary>
/// Patterns shared by the value types; PostalCode reads the groups "primary" and "extension".
/// </summary>
internal static class RegExPattern
{
    /// <summary>
    /// Five digits, optionally followed by a four-digit extension after a dash.
    /// </summary>
    public const string PostalCode = @"^(?<primary>\d{5})(?:-(?<extension>\d{4}))?$";

    /// <summary>
    /// A ten-digit number, with an optional leading country code 1 and optional separators,
    /// optionally followed by an extension.
    /// </summary>
    public const string PhoneNumber = @"^(?:\+?(?<country>1)[\s.-]?)?\(?(?<area>\d{3})\)?[\s.-]?(?<prefix>\d{3})[\s.-]?(?<line>\d{4})(?:\s*(?:x|ext\.?)\s*(?<extension>\d+))?$";
}
