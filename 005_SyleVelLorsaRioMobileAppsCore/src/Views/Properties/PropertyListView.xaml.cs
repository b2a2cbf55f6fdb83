/*
 * Builds the page's XAML controls, then fetches its view model from the app-wide service container
 * and binds the page to it.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Properties;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Properties;

public partial class PropertyListView : BasePage<PropertyListViewModel>
{
    public PropertyListView()
    {
        InitializeComponent();
        // GetService returns null if the view model isn't registered, which leaves the page
        // without a binding context.
        PropertyListViewModel Vm = App.Services.GetService<PropertyListViewModel>();
        BindingContext = Vm;
    }
}
