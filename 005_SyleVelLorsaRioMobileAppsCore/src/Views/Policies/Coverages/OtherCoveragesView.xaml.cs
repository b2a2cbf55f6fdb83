/*
 * Page code-behind that binds to a view model taken from the app's service container and sizes its
 * scroll view to the screen.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
    public OtherCoveragesView()
    {
        InitializeComponent();
        var Otherlimitsview = App.Services.GetService<OtherCoveragesViewModel>();
        BindingContext = Otherlimitsview;

        SetSize();
    }

    private void SetSize()
    {
        // Dividing by density turns pixels into layout units, then 90% is kept; e.g. 2400 px at
        // density 3 gives 720.
        double appheight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.9;
        float menuheight = DeviceInfo.Platform == DevicePlatform.iOS
            ? (float)(0.11 * appheight)
            : (float)(0.14 * appheight);

        // The menu share is 11% on iOS and 14% elsewhere, so 720 leaves 640.8 on iOS.
        this.myscrollView.HeightRequest = appheight - menuheight;
    }
}
