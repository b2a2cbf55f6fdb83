using System.Text;

namespace SyleVel.LorsaRio.Models.Utility;

public static class StringUtility
{
    /// <summary>
    /// True when the text is neither null nor empty.
    /// </summary>
    public static bool HasValue(this string source) => !string.IsNullOrEmpty(source);

    /// <summary>
    /// Reads the text as hexadecimal UTF-8 bytes (e.g. "313030" gives "100").
    /// </summary>
    public static string DecodeHex(this string source) => Encoding.UTF8.GetString(Convert.FromHexString(source));
}
