/*
 * Resolves the page's view model from the app's service provider, binds it, then sizes the scroll
 * view from the screen height.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using CommunityToolkit.Maui.Views;
using SyleVel.LorsaRio.Maui;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class PolicyCoverageView : BasePage<PolicyCoverageViewModel>
{
	public PolicyCoverageView()
	{
		InitializeComponent();

        var viewModel = App.Services.GetService<PolicyCoverageViewModel>();

        BindingContext = viewModel;

        SetSize();
    }

    private void SetSize()
    {
        // Pixels divided by density give device-independent units: for example, 2400 px at density
        // 3 gives 800, then 720 after the 90% cut.
        double screenHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
        screenHeight *= .90;

        // From that 720, iOS removes 79.2 to leave 640.8; other platforms remove 100.8 to leave
        // 619.2.
        float screenHeightToRemove = DeviceInfo.Platform == DevicePlatform.iOS ? (float)(.11 * screenHeight) : (float)(.14 * screenHeight);

        myscrollView.HeightRequest = screenHeight - screenHeightToRemove;
    }

}
