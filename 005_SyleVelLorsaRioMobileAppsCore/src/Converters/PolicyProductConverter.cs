using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The name shown before a policy number for its product, e.g. "Motorcycle " for MC; "Auto " for the auto products.
/// </summary>
public class PolicyProductConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => (value as string) switch
        {
            "MC" => "Motorcycle ",
            "CV" => "Commercial Vehicle ",
            "HO" => "Home ",
            _ => "Auto ",
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
