/*
 * Builds a MAUI resource dictionary whose entries come from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Styles
{
    public partial class Labels : ResourceDictionary
    {
        public Labels()
        {
            // Without this call, the markup's resources never enter the dictionary.
            InitializeComponent();
        }
    }
}
