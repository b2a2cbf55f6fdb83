using System.Globalization;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// Whether the popup button named by the parameter (AcceptButton, DeclineButton, CloseButton) shows
/// under the popup's ButtonMode: accept with one or two buttons, decline with two, close alone.
/// </summary>
public class PopUpButtonVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not PopUpConfigModel config)
        {
            return false;
        }

        return (parameter as string) switch
        {
            "AcceptButton" => config.ButtonMode is Constants.PopUpButtonMode.OneButton or Constants.PopUpButtonMode.TwoButtons,
            "DeclineButton" => config.ButtonMode == Constants.PopUpButtonMode.TwoButtons,
            "CloseButton" => config.ButtonMode == Constants.PopUpButtonMode.CloseOnly,
            _ => false,
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
