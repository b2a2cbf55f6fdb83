using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The text color of a policy status: the theme's error red for a cancelled policy, its dark gray otherwise.
/// </summary>
public class PolicyStatusTextColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var cancelled = value is string status && (status.Equals("Cancelled", StringComparison.OrdinalIgnoreCase) || status.Equals("Canceled", StringComparison.OrdinalIgnoreCase));
        var key = cancelled ? "JALTARIX_Error_Red" : "JALTARIX_DarkGray";
        return Application.Current?.Resources.TryGetValue(key, out var color) == true && color is Color themeColor ? themeColor : (cancelled ? Colors.Red : Colors.DarkGray);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
