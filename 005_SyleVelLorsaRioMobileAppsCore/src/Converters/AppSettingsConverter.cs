using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>Gives the value of the brand setting (IAppSettings) named by the converter parameter.</summary>
public class AppSettingsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => parameter is string name ? typeof(IAppSettings).GetProperty(name)?.GetValue(SyleVel.LorsaRio.Maui.App.Settings) : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
