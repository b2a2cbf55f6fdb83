/*
 * Shows a page bound to a view model taken from the app's service container before its XAML loads;
 * the load and navigation handlers do nothing.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

using Microsoft.Extensions.DependencyInjection;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;
public partial class ARSWebPageView : BasePage<ARSWebPageViewModel>
{
    private ARSWebPageViewModel viewModel => BindingContext as ARSWebPageViewModel;
    public ARSWebPageView()
    {
        // GetService returns null if no view model is registered.
        var viewModel = App.Services.GetService<ARSWebPageViewModel>();
        BindingContext = viewModel;
        InitializeComponent();
    }

    private void WebView_Loaded(object sender, EventArgs e)
    {
    }

    private void hybridWebView_Navigating(object sender, WebNavigatingEventArgs e)
    {
    }
}
