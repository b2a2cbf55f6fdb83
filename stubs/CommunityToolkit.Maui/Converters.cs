// Stand-in for CommunityToolkit.Maui.Converters: the LayoutState values the view models set as
// PageState, and StateToBooleanConverter, which tells whether a state is the one named by the
// converter parameter.
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Converters
{
    public enum LayoutState
    {
        None,
        Loading,
        Saving,
        Error
    }

    public class StateToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is LayoutState state && state.ToString() == parameter?.ToString();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
