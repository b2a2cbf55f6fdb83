using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The border color of a required entry: the theme's error red while the entry is in error, its
/// light gray otherwise.
/// </summary>
public class CustomEntryValidationBorderConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is true ? ThemeColor("JALTARIX_Error_Red", Colors.Red) : ThemeColor("JALTARIX_VeryLightGray", Colors.LightGray);

    private static Color ThemeColor(string key, Color fallback)
        => Application.Current?.Resources.TryGetValue(key, out var color) == true && color is Color themeColor ? themeColor : fallback;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
