/*
 * Sets the status bar color, as a System.Drawing.Color, and whether its tint is dark.
 */
using System.Drawing;
using Color = System.Drawing.Color;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IThemeController
    {
        void SetStatusBarColor(Color color, bool darkStatusBarTint);
    }
}
