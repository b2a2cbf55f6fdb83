/*
 * Builds a page that takes its view model from the app's service container and binds it before the
 * XAML loads.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Views;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RoadSideCancelView : BasePage<RoadSideCancelViewModel>
{
    public RoadSideCancelView()
    {
        // GetService returns null when the view model type is not registered, which would leave
        // the binding context null.
        var vm = App.Services.GetService<RoadSideCancelViewModel>();
        BindingContext = vm;
        InitializeComponent();
    }
}
