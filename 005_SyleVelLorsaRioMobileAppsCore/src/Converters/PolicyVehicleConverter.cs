using System.Globalization;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The vehicles still on a policy (removed ones left out).
/// </summary>
public class PolicyVehicleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => (value as PolicyModel)?.Vehicles?.Where(v => !v.IsRemoved).ToList() ?? new List<VehicleModel>();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
