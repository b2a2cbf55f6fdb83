using System.Globalization;
using System.Collections;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The number of items in a collection; 0 for none or null.
/// </summary>
public class CollectionCountConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is IEnumerable items ? items.Cast<object>().Count() : 0;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
