using System.Collections;
using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>Shows the first of a list of validation errors; empty when there is none.</summary>
public class FirstValidationErrorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => (value as IEnumerable)?.Cast<object>().FirstOrDefault()?.ToString() ?? string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
