using System.Globalization;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The number of a policy (its root number for an associated policy); other values as text.
/// </summary>
public class PolicyNumberConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is PolicyModel policy ? policy.GetRootPolicyNumber() : value?.ToString();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
