/*
 * Builds the page's compiled XAML layout, then resolves its view model from the app-wide service
 * container and sets it as the binding context.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Vehicles;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class VehiclesDetailListView : BasePage<VehiclesDetailListViewModel>
{
    public VehiclesDetailListView()
    {
        InitializeComponent();
        // GetService returns null when the view model type is not registered, which leaves the
        // page without a binding context.
        var vm = App.Services.GetService<VehiclesDetailListViewModel>();
        BindingContext = vm;
    }
}
