using SyleVel.Extensions;

namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// Turns an enumeration value into the key the services know it by.
/// </summary>
public static class JaltarixEnumeration
{
    /// <summary>
    /// The member's Description where it has one (e.g. "Driver_Status"), else its name.
    /// </summary>
    public static string AsLookupKey(this CommonLookupOption option) => option.GetDescriptionOrStringValue();
}
