/*
 * Code-behind for a map page where the user confirms a drop location. The constructor resolves the
 * view model from the service container, binds it, and subscribes to "DropLocationUpdate"
 * messages, which recenter the map. Map taps, the my-location button and focusing the entry are
 * forwarded to the view model. That view model is cached from BindingContext by whichever of those
 * handlers runs first. On appearing, the page checks location permission and uses the result to
 * decide whether the device location is shown on the map.
 */
using Maui.GoogleMaps;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;

public partial class RoadSideConfirmDropView : BasePage<RoadSideConfirmDropViewModel>
{
    private readonly IPopUpHelper _popupHelper;
    private readonly IMessagingCenterWrapper _messagingCenter;
    /// <summary>
    /// Null until the first event handler fills it from BindingContext.
    /// </summary>
    private RoadSideConfirmDropViewModel _vm;

    public RoadSideConfirmDropView(IPopUpHelper p)
    {
        var vm = App.Services.GetService<RoadSideConfirmDropViewModel>();

        _popupHelper = p;

        // BindingContext is assigned before InitializeComponent, so the XAML bindings see the view
        // model as soon as they are created.
        this.BindingContext = vm;
        InitializeComponent();
        _messagingCenter = App.Services.GetService<IMessagingCenterWrapper>();

        // Only messages sent by a RoadSideConfirmDropViewModel with a GeoCodeLocation payload
        // match, and null payloads are ignored.
        _messagingCenter.Subscribe<RoadSideConfirmDropViewModel, GeoCodeLocation>(this, "DropLocationUpdate", (sender, location) =>
        {
            if (location is not null)
            {
                ApplyLocation(location);
            }
        });
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        await CheckLocationPermissionsAsync();
        // The built-in my-location button is turned off only after the permission check has
        // finished.
        roadsideMapView.UiSettings.MyLocationButtonEnabled = false;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        _messagingCenter.UnSubscribe<RoadSideMapViewModel, GeoCodeLocation>(this, "DropLocationUpdate");
    }

    async void RoadsideMapView_MyLocationButtonClicked(object sender, MyLocationButtonClickedEventArgs e)
    {
        if (_vm is null)
        {
            _vm = (RoadSideConfirmDropViewModel)BindingContext;
        }

        await _vm.SetCurrentLocationByGPS();
    }

    void RoadsideMapView_MapClicked(object sender, MapClickedEventArgs e)
    {
        if (_vm is null)
        {
            _vm = (RoadSideConfirmDropViewModel)this.BindingContext;
        }

        // A tap supplies only coordinates, so the text fields are empty, the numeric fields are
        // zero and the unit is Miles.
        var loc = new GeoCodeLocation("", "", e.Point.Latitude, e.Point.Longitude, "", 0, 0, DistanceUOM.Miles);
        _vm.ApplyLocation(loc);
    }

    void ApplyLocation(GeoCodeLocation loc)
    {
        // Moves the map on the main thread whatever thread delivered the message, centring a
        // 16-mile radius on the location with animation.
        MainThread.BeginInvokeOnMainThread(() =>
        {

            roadsideMapView.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(loc.Latitude, loc.Longitude), Distance.FromMiles(16)), true);
        });
    }

    private async Task CheckLocationPermissionsAsync()
    {
        bool hasPerm = false;
        // The status is checked first, and a request is made only if permission is not yet
        // granted.
        var perm = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

        if (perm != PermissionStatus.Granted)
        {
            perm = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
        }

        if (perm != PermissionStatus.Granted)
        {
            // Accepting the popup hides it and asks again, and it enables the device location on
            // the map itself when that retry is granted.
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = "Location Required",
                Description = "We cannot provide roadside assistance without a location",
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = () => _popupHelper.HidePopup(),
                DeclineButtonTitle = AppResources.CancelButtonText,
                AcceptButtonTitle = "Ask me again",
                AcceptAction = async () =>
                {
                    _popupHelper.HidePopup();
                    perm = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                    if (perm == PermissionStatus.Granted)
                    {
                        hasPerm = true;
                        roadsideMapView.MyLocationEnabled = hasPerm;
                    }
                },
                AllowBackgroundTapToClose = true,
            });
        }
        else
        {
            hasPerm = true;
        }


        // This is false if permission was denied, unless the popup retry already granted it.
        roadsideMapView.MyLocationEnabled = hasPerm;
    }
    /// <summary>
    /// Focusing the entry opens the place search page instead of accepting typed input.
    /// </summary>
    void JALTARIX_CustomEntry_Focused(object sender, FocusEventArgs e)
    {
        if (_vm is null)
        {
            _vm = (RoadSideConfirmDropViewModel)BindingContext;
        }

        _vm.OpenPlaceSearchPage();
    }
}
