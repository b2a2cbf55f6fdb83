/*
 * Code-behind for a roadside drop-off map page. It resolves its view model from the app's
 * services, binds it, and listens for that view model's "LocationUpdateDropOff" messages to
 * recenter the map. Map taps, the location button and a tap gesture each forward to the view
 * model, which is read from BindingContext and cached on first use.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Maui.GoogleMaps;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.Maui;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class RoadSideDropOffView : BasePage<RoadSideDropOffViewModel>
{
    private RoadSideDropOffViewModel _vm;
    private readonly IMessagingCenterWrapper _messagingCenter;
    
    public RoadSideDropOffView()
    {
        
        var viewModel = App.Services.GetService<RoadSideDropOffViewModel>();
        // The view model is bound before InitializeComponent, so XAML bindings find it as soon as
        // they are created.
        BindingContext = viewModel;
        InitializeComponent();
        _messagingCenter = App.Services.GetRequiredService<IMessagingCenterWrapper>();
        // Null locations from the message are ignored, leaving the map where it is.
        _messagingCenter.Subscribe<RoadSideDropOffViewModel, GeoCodeLocation>(this, "LocationUpdateDropOff", (sender, loc) => 
        { 
            if (loc != null)
            {
                ApplyLocation(loc);
            }
        });
    }    
    
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The map's own location button is switched off again each time the page appears.
        roadsideMapView.UiSettings.MyLocationButtonEnabled = false;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    private async void RoadsideMapView_MyLocationButtonClicked(object sender, MyLocationButtonClickedEventArgs e)
    {
        if (_vm == null)
        {
            _vm = (RoadSideDropOffViewModel)BindingContext;
        }

        await _vm.SetCurrentLocationByGPS();
    }

    private void RoadsideMapView_MapClicked(object sender, MapClickedEventArgs e)
    {
        if (_vm == null)
        {
            _vm = (RoadSideDropOffViewModel)BindingContext;
        }

        // A map tap yields only coordinates, so the other constructor arguments are empty strings.
        var loc = new GeoCodeLocation("", "", e.Point.Latitude,e.Point.Longitude,"");
        _vm.ApplyLocation(loc, true);
    }

    private void ApplyLocation(GeoCodeLocation loc)
    {
        // The move is run on the main thread, so a message callback can recenter the map from any
        // thread; the region is a 16-mile radius around the location.
        Device.InvokeOnMainThreadAsync(()=> {  
       roadsideMapView.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(loc.Latitude, loc.Longitude), Distance.FromMiles(16))); });
    }

    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        if (_vm == null)
        {
            _vm = (RoadSideDropOffViewModel)BindingContext;
        }

        _vm.OpenPlaceSearchPage();
    }
}
