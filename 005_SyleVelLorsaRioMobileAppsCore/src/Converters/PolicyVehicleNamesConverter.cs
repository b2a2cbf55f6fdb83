using System.Globalization;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The names (year, make, model) of the vehicles still on a policy, comma separated.
/// </summary>
public class PolicyVehicleNamesConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => string.Join(", ", (value as PolicyModel)?.Vehicles?.Where(v => !v.IsRemoved).Select(v => v.Name) ?? Enumerable.Empty<string>());

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
