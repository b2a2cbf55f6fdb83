namespace SyleVel.LorsaRio.MobileApps.Core.Utilities;

/// <summary>
/// Glyphs of the Font Awesome fonts the app registers (SetupPageData), for x:Static in XAML.
/// </summary>
public static class IconFont
{
    public const string ChevronRight = "\uf054";
}
