using System.Globalization;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// True when the validation results (property name to its errors) hold an error for the property
/// named by the converter parameter, or any error when no property is named.
/// </summary>
public class HasErrorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not IDictionary<string, IList<string>> results)
        {
            return false;
        }

        return parameter is string property
            ? results.TryGetValue(property, out var errors) && errors?.Count > 0
            : results.Values.Any(errors => errors?.Count > 0);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
