/*
 * Partial MAUI resource dictionary whose constructor loads the resources from its paired XAML
 * file.
 */
using Microsoft.Maui.Controls.Shapes;

namespace SyleVel.LorsaRio.MobileApps.Core.Styles;

public partial class Buttons : ResourceDictionary
{
    public Buttons()
    {
        InitializeComponent();
    }
}
