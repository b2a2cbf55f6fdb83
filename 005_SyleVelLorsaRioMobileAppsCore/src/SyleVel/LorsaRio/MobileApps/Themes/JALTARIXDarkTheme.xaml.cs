/*
 * Code-behind for a XAML resource dictionary whose constructor loads its markup.
 */
using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Themes
{
    public partial class JALTARIXDarkTheme : ResourceDictionary
    {
        public JALTARIXDarkTheme()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
