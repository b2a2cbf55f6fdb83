/*
 * Builds the location search page, taking its view model from the app's service container and
 * binding it before loading the layout.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;


namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class LocationSearchView : BasePage<LocationSearchViewModel>
{
    public LocationSearchView()
    {
        // GetService returns null when the view model is not registered, leaving the page unbound.
        var viewModel = App.Services.GetService<LocationSearchViewModel>();
        BindingContext = viewModel;
        InitializeComponent();
    }
}
