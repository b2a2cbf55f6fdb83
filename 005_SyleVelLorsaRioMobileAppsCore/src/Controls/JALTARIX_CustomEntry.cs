/*
 * Adds six bindable properties to Entry, each with a plain property that reads and writes it
 * through GetValue and SetValue, so styles, XAML bindings and code all share one stored value. The
 * class only stores these values: setting one raises the usual property-change notification, and
 * nothing here acts on it.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

/// <summary>
/// The app's Entry: the border, corner and padding settings its styles set, and the values its
/// behaviours read (the mask, whether it holds a phone number).
/// </summary>
public class JALTARIX_CustomEntry : Entry
{
    /// <summary>
    /// Transparent by default, so setting a border width alone draws nothing visible until a colour
    /// is also set.
    /// </summary>
    public static readonly BindableProperty BorderColorProperty =
        BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(JALTARIX_CustomEntry), Colors.Transparent);

    /// <summary>
    /// Width, corner radius and top padding are whole numbers that default to 0, so the entry shows
    /// no border, rounding or extra padding until a style or binding sets them.
    /// </summary>
    public static readonly BindableProperty BorderWidthProperty =
        BindableProperty.Create(nameof(BorderWidth), typeof(int), typeof(JALTARIX_CustomEntry), 0);

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(JALTARIX_CustomEntry), 0);

    public static readonly BindableProperty TopPaddingProperty =
        BindableProperty.Create(nameof(TopPadding), typeof(int), typeof(JALTARIX_CustomEntry), 0);

    public static readonly BindableProperty IsPhoneNumberProperty =
        BindableProperty.Create(nameof(IsPhoneNumber), typeof(bool), typeof(JALTARIX_CustomEntry), false);

    /// <summary>
    /// Defaults to null, so anything reading MaskString must allow for no mask being set.
    /// </summary>
    public static readonly BindableProperty MaskStringProperty =
        BindableProperty.Create(nameof(MaskString), typeof(string), typeof(JALTARIX_CustomEntry), null);

    public Color BorderColor
    {
        get => (Color)GetValue(BorderColorProperty);
        set => SetValue(BorderColorProperty, value);
    }

    public int BorderWidth
    {
        get => (int)GetValue(BorderWidthProperty);
        set => SetValue(BorderWidthProperty, value);
    }

    public int CornerRadius
    {
        get => (int)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public int TopPadding
    {
        get => (int)GetValue(TopPaddingProperty);
        set => SetValue(TopPaddingProperty, value);
    }

    public bool IsPhoneNumber
    {
        get => (bool)GetValue(IsPhoneNumberProperty);
        set => SetValue(IsPhoneNumberProperty, value);
    }

    public string MaskString
    {
        get => (string)GetValue(MaskStringProperty);
        set => SetValue(MaskStringProperty, value);
    }
}
