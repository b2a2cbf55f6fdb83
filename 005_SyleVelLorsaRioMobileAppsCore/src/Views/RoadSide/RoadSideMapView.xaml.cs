/*
 * Map page that gets its view model and a messaging wrapper from the app's service container, then
 * recenters the map whenever that view model sends a "LocationUpdate" message. Map taps, the
 * location button and the tap gesture all pass work to the view model, and the map itself only
 * moves when a location message comes back.
 */
using Maui.GoogleMaps;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class RoadSideMapView : BasePage<RoadSideMapViewModel>
{
    private RoadSideMapViewModel _vm = null!;
    private readonly IMessagingCenterWrapper _messagingCenter;

    public RoadSideMapView()
    {
        InitializeComponent();
        _vm = App.Services.GetService<RoadSideMapViewModel>();
        BindingContext = _vm;
        _messagingCenter = App.Services.GetService<IServiceProvider>().GetRequiredService<IMessagingCenterWrapper>();
        // The page is the subscriber key, the sender must be a RoadSideMapViewModel, and messages
        // with a null location are dropped.
        _messagingCenter.Subscribe<RoadSideMapViewModel, GeoCodeLocation?>(this, "LocationUpdate", (sender, location) =>
        {
            if (location != null)
                ApplyLocation(location);
        }, null);
    
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        roadsideMapView.UiSettings.MyLocationButtonEnabled = false;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }

    private async void RoadsideMapView_MyLocationButtonClicked(object sender, MyLocationButtonClickedEventArgs e)
    {
        // If the service lookup returned null, the binding context is used instead.
        _vm ??= (RoadSideMapViewModel)BindingContext;

        await _vm.SetCurrentLocationByGPS();
    }

    private void RoadsideMapView_MapClicked(object sender, MapClickedEventArgs e)
    {
        _vm ??= (RoadSideMapViewModel)BindingContext;
        // Only the tapped latitude and longitude are real; the other fields are empty strings or
        // zero, with miles as the unit.
        GeoCodeLocation loc = new GeoCodeLocation("", "", e.Point.Latitude, e.Point.Longitude, "", 0.0, 0.0, DistanceUOM.Miles);
        _vm.ApplyLocation(loc, false);
    }

    private void ApplyLocation(GeoCodeLocation loc)
    {
        // The map is moved on the UI thread whichever thread delivered the message, and it is
        // centred on the location with a 16-mile radius and animation.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            roadsideMapView.MoveToRegion(
                global::Maui.GoogleMaps.MapSpan.FromCenterAndRadius(
                    new global::Maui.GoogleMaps.Position(
                        loc.Latitude,
                        loc.Longitude),
                    global::Maui.GoogleMaps.Distance.FromMiles(16)), true);
        });
    }

    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        _vm ??= (RoadSideMapViewModel)BindingContext;

        _vm.OpenPlaceSearchPage();
    }
}
