using System.Globalization;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters;

/// <summary>
/// The Font Awesome brand glyph of a card processor; no glyph (null) for another processor or a bank account.
/// </summary>
public class CardProcessorToFAIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value switch
        {
            CardType.Amex => "\uF1F3",
            CardType.Visa => "\uF1F0",
            CardType.MasterCard => "\uF1F1",
            CardType.Discover => "\uF1F2",
            _ => null,
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
