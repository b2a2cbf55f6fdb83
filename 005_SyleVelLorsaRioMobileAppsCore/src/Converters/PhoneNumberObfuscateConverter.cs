using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// Masks every digit of a phone number but the last four, keeping its punctuation, e.g. "(555) 123-4567" gives "(***) ***-4567".
/// </summary>
public class PhoneNumberObfuscateConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var phone = value?.ToString() ?? string.Empty;
        var digitsToMask = phone.Count(char.IsDigit) - 4;
        return new string(phone.Select(c => char.IsDigit(c) && digitsToMask-- > 0 ? '*' : c).ToArray());
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
