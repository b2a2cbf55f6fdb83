using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The image of a roadside service type: its name in lower case without spaces, as a png, e.g. "Tire Change" gives "tirechange.png".
/// </summary>
public class RSServiceTypeNameToImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => string.IsNullOrWhiteSpace(value?.ToString()) ? null : ImageSource.FromFile(value.ToString().Replace(" ", string.Empty).ToLowerInvariant() + ".png");

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
