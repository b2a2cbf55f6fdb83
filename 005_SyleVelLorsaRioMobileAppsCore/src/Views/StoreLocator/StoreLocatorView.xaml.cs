/*
 * Builds the store locator page by creating its markup-defined controls, then taking its view
 * model from the app's service container as the binding context.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.StoreLocator;

public partial class StoreLocatorView : BasePage<ViewModels.StoreLocator.StoreLocatorViewModel>
{

    public StoreLocatorView() : base()
    {
        InitializeComponent();

        // GetService returns null when no view model is registered.
        var vm = SyleVel.LorsaRio.Maui.App.Services.GetService<ViewModels.StoreLocator.StoreLocatorViewModel>();
        BindingContext = vm;
    }
}
