using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// Masks all but the last four characters of a text, e.g. "123456789" gives "*****6789".
/// </summary>
public class StringObfuscateConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var text = value?.ToString() ?? string.Empty;
        return text.Length <= 4 ? text : new string('*', text.Length - 4) + text[^4..];
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
