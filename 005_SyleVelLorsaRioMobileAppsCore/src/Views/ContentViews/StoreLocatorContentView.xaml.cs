/*
 * Builds this content view by loading its XAML-declared layout through InitializeComponent.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class StoreLocatorContentView
{
    public StoreLocatorContentView()
    {
        InitializeComponent();
    }
}
