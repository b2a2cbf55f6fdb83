using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The Font Awesome glyph of a policy product: motorcycle, commercial truck, home, else car.
/// </summary>
public class PolicyIcoProductConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => (value as string) switch
        {
            "MC" => "\uF21C",
            "CV" => "\uF0D1",
            "HO" => "\uF015",
            _ => "\uF1B9",
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
