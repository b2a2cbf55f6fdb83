/*
 * Theme resource dictionary whose entries are loaded from its XAML markup when constructed.
 */
using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Themes
{
    public partial class BelmeToTheme : ResourceDictionary
    {
        public BelmeToTheme()
        {
            InitializeComponent();
        }
    }
}
