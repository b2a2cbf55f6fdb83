using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The icon (an app resource) of a vehicle type: the recreational vehicle icon for the RV types, the personal auto icon otherwise.
/// </summary>
public class VehicleTypeIconImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var key = Shared.Client.Core.Constants.RecreationalVehicleProducts.Contains(value as string) ? "RecreationalVehicleIcon" : "PersonalAutoIcon";
        return Application.Current?.Resources.TryGetValue(key, out var icon) == true ? icon : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
