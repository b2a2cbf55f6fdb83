/*
 * Code-behind for a page that takes its view model from the app's service container and binds it
 * before loading the compiled XAML.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RoadSideCall911View : BasePage<RoadSideCall911ViewModel>
{
    public RoadSideCall911View()
    {
        // GetService returns null when the view model type is not registered, which would leave
        // the page unbound.
        RoadSideCall911ViewModel vm = App.Services.GetService<RoadSideCall911ViewModel>();
        // Set before InitializeComponent, so bindings built while the XAML loads see the view
        // model at once.
        this.BindingContext = vm;
        InitializeComponent();

    }
}
