/*
 * Loads the service type page with its view model from the app's service container, then fits the
 * scroll area to the screen.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.Maui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

/// <summary>
/// Purpose: RoadSide Assistance View
/// </summary>

public partial class ServiceTypeView : BasePage<ServiceTypeViewModel>
{
    public ServiceTypeView()
    {
        var viewModel = App.Services.GetService<ServiceTypeViewModel>();
        BindingContext = viewModel;
        InitializeComponent();
        // Runs after InitializeComponent because scrollView exists only once the XAML has loaded.
        SetSize();
    }

    void SetSize()
    {
        // Dividing pixels by density gives device-independent units, the same units HeightRequest
        // uses.
        double screenHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
        double AdjustableHeight = screenHeight * 0.7;
        var notchHeight = DeviceInfo.Platform == DevicePlatform.iOS ? (float)(0.11 * AdjustableHeight) : (float)(0.14 * AdjustableHeight);
        // Example on Android: 2400 px at density 3 is 800 units, 70% is 560, less 14% (78.4)
        // leaves 481.6.
        scrollView.HeightRequest = (AdjustableHeight - notchHeight);
    }
}
