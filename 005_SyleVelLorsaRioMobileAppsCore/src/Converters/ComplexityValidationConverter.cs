using System.Globalization;
using SyleVel.LorsaRio.Shared.Client.Core.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// Whether one line of the password checklist is met. The bound value is the password, there only
/// so that the line is checked again on each change; the parameter is the line's layout, whose
/// binding context is its ComplexityValidation.
/// </summary>
public class ComplexityValidationConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => (parameter as BindableObject)?.BindingContext is ComplexityValidation rule && rule.IsValid;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
