/*
 * Code-behind that binds the view to a view model resolved from the app's services, then sizes the
 * scroll view to the screen minus a platform-dependent footer.
 */
using SyleVel.LorsaRio.Maui;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using Microsoft.Extensions.DependencyInjection;
using Refit;
using Microsoft.Maui.Devices;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class PropertyCoverageView
{
    public PropertyCoverageView()
    {
        InitializeComponent();
        var viewModel = App.Services.GetService<PropertyCoverageViewModel>();
        BindingContext = viewModel;
        SetSize();
    }


    private void SetSize()
    {
        // Pixels over density gives device-independent units, the units HeightRequest takes; for
        // example 2400 px at density 3 gives 800, times 0.9 gives 720.
        var height = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.9;
        // The footer takes 11% on iOS and 14% elsewhere, so 720 gives 79.2 or 100.8.
        var footerHeight = (float)(DeviceInfo.Platform == DevicePlatform.iOS ? 0.11 * height : 0.14 * height);
        MyScrollView.HeightRequest = height - footerHeight;
    }
}
