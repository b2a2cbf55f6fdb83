namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Applies the brand theme merged into the application resources to a shown page: the Shell bar
/// behind the iOS status bar takes the theme's StatusBarColor.
/// </summary>
public static class ThemeSetter
{
    public static void SetTheme(Page page)
    {
        if (page is null || Application.Current is null)
        {
            return;
        }

        if (Application.Current.Resources.TryGetValue("StatusBarColor", out var value) && value is Color statusBarColor)
        {
            Shell.SetBackgroundColor(page, statusBarColor);
        }
    }
}
