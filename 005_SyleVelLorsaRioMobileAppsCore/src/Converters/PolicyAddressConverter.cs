using System.Globalization;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// A policy address on one line: street, second line when there is one, city, state and zip.
/// </summary>
public class PolicyAddressConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not AddressModel address)
        {
            return string.Empty;
        }

        var street = string.IsNullOrWhiteSpace(address.SecondaryAddress) ? address.Address : $"{address.Address} {address.SecondaryAddress}";
        return $"{street}, {address.City}, {address.State} {address.ZipCode}";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
