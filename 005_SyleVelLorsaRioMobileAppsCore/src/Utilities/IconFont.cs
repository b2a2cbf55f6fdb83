using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SyleVel.LorsaRio.MobileApps.Core.Utilities;

/// <summary>
/// Glyphs of the Font Awesome fonts the app registers (SetupPageData), for x:Static in XAML.
/// </summary>
public static class IconFont
{
    public const string ChevronRight = "\uf054";
    public const string Times = "\uf00d";
}

/// <summary>
/// Glyphs of the Font Awesome 5 Pro Regular font, for x:Static in XAML.
/// </summary>
public static class FontAwesome5ProRegular
{
    public const string AngleRight = "\uf105";
    public const string ArrowRight = "\uf061";
}

/// <summary>
/// {IconResource Name} in XAML: the IconFont glyph of that name.
/// </summary>
[ContentProperty(nameof(Icon))]
public class IconResource : IMarkupExtension<string>
{
    public string Icon { get; set; }

    public string ProvideValue(IServiceProvider serviceProvider) => (string)typeof(IconFont).GetField(Icon).GetValue(null);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
