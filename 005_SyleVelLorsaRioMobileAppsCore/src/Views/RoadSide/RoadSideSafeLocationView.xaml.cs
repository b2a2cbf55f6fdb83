/*
 * Page code-behind that takes its view model from the app's service container and binds it before
 * building the compiled XAML.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RoadSideSafeLocationView : BasePage<RoadSideSafeLocationViewModel>
{
    public RoadSideSafeLocationView()
    {
        var viewModel = App.Services.GetService<RoadSideSafeLocationViewModel>();
        BindingContext = viewModel;

        // The binding context is already set here, so XAML bindings resolve against the view model
        // as they are created.
        InitializeComponent();
    }
}
