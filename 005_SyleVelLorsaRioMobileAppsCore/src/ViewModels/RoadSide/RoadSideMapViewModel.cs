/*
 * Lets the user set a roadside service location, either from the device GPS or from a place chosen
 * on a pushed LocationSearchViewModel page, and then passes the prepared NsdCustomerServiceRequest
 * on. Init takes the request from the navigation data, subscribes to "LocationSelected" messages
 * and loads a GPS fix. Every accepted location goes through ApplyLocation, which stores it in
 * _currentLocation, rebroadcasts it as "LocationUpdate" and sets LocationText on the main thread.
 * ConfirmLocation copies the driver note and coordinates into the request. Then, depending on the
 * service name and the "RoadsideDay2" flag, it either pushes another screen or submits the request
 * and shows the confirmation screen.
 */
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Reactive;
using System.Reactive.Linq;
using Services.Models;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using Microsoft.Maui.Controls.Platform;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using Location = Microsoft.Maui.Devices.Sensors.Location;
using Forms = Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

public class RoadSideMapViewModel : PolicyBaseViewModel
{

    /// <summary>
    /// Keeps OpenPlaceSearchPage from pushing more than one search page on repeated taps;
    /// ViewIsAppearing clears it when this screen shows again.
    /// </summary>
    bool searchOpen;
    readonly IMessagingCenterWrapper _messagingCenter;
    /// <summary>
    /// Holds the last location passed to ApplyLocation; ConfirmLocation will not continue while it
    /// is null.
    /// </summary>
    GeoCodeLocation _currentLocation;
    NsdCustomerServiceRequest customerServiceRequest;
    private readonly IRoadSideService _roadSideService;
    public ReactiveCommand<Unit, Unit> ConfirmLocationCommand { get; set; }
    public ReactiveCommand<Unit, Unit> LocationEntryTapped { get; set; }

    [Reactive] public string LocationText { get; set; }
    [Reactive] public string DriverNote { get; set; }
    /// <summary>
    /// Gives the map area height in device-independent units as 55% of the display: a 2400-pixel
    /// screen at density 3 gives 2400 / 3 * 0.55 = 440.
    /// </summary>
    public double ScreenHeight => (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density) * 0.55;

    public RoadSideMapViewModel(
        ILoggingService l, 
        IEssentialsWrapper essentials, 
        IPopUpHelper p, 
        INavigationService n,
        IMessagingCenterWrapper m,
        IConnectivityChecks c,
        IDCardService idc)
        : base(l, essentials, p, n, m, c,idc)
    {
        Title = AppResources.RoadSideAssistanceTitle;
        _messagingCenter = Service<IMessagingCenterWrapper>();
        ConfirmLocationCommand = ReactiveCommand.CreateFromTask(ConfirmLocation);
        LocationEntryTapped = ReactiveCommand.CreateFromTask(SetCurrentLocationByGPS);
        _roadSideService = Service<IRoadSideService>();
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        if (initData.Data is NsdCustomerServiceRequest) customerServiceRequest = initData.Data as NsdCustomerServiceRequest;
        SubscribeLocationSelected();

        // The GPS result is applied with useCurrentLocation, so the field reads "Current
        // Location"; a null result leaves the location and text unchanged.
        _currentLocation = await LoadCurrentLocationByGPS();
        if (_currentLocation != null) ApplyLocation(_currentLocation, true);
    }

    public override void ViewIsAppearing(object sender, EventArgs e)
    {
        searchOpen = false;
        SubscribeLocationSelected();
        LoggingService.LogEvent(LogEventNames.Roadside_Location_Screen_View);
    }

    private void SubscribeLocationSelected()
    {
        // Removing any earlier handler first stops Init and each ViewIsAppearing from stacking
        // duplicate subscriptions.
        _messagingCenter.UnSubscribe<LocationSearchViewModel, GeoCodeLocation>(this, "LocationSelected");
        _messagingCenter.Subscribe<LocationSearchViewModel, GeoCodeLocation>(this, "LocationSelected", (arg1, arg2) =>
        {
            if (arg2 != null) ApplyLocation(arg2);
        });
    }

    public override void ViewIsDisappearing(object sender, EventArgs e)
    {
        // Pushing the search page makes this view disappear without being popped, so the
        // LocationSelected handler is kept then and is dropped only when this view model is
        // popped.
        if (ViewModelPopping) _messagingCenter.UnSubscribe<LocationSearchViewModel, GeoCodeLocation>(this, "LocationSelected");
        _messagingCenter.UnSubscribe<RoadSideMapViewModel, GeoCodeLocation>(this, "LocationUpdate");
    }

    public async Task<GeoCodeLocation> LoadCurrentLocationByGPS()
    {
        try
        {

            // The GPS request is cancelled after five seconds. A null fix shows the
            // unknown-location popup, while any exception returns null with no popup.
            var source = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            Location location = await _essentials.GetCurrentLocation(source);
            if (location == null)
            {
                await NotifyUnknownLocation();
                return null;
            }

            // A GPS fix has no address text, so both text parts are empty and callers label it
            // "Current Location" instead.
            return new GeoCodeLocation("", "", location.Latitude, location.Longitude);
        }

        catch
        {
            return null;
        }
    }

    public async Task SetCurrentLocationByGPS()
    {
       var location = await LoadCurrentLocationByGPS();
       ApplyLocation(location, true);
    }
    
    /// <summary>
    /// The null check runs inside the main-thread callback, so a null from a failed GPS lookup
    /// leaves the previous location and text untouched.
    /// </summary>
    public void ApplyLocation(GeoCodeLocation? loc, bool useCurrentLocation = false)
    {
        try
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (loc == null) return;
                

                _currentLocation = loc;
                _messagingCenter.Send<RoadSideMapViewModel, GeoCodeLocation>(this, "LocationUpdate", loc);
                if(useCurrentLocation) LocationText = "Current Location";
                else LocationText = loc.MainText;
            });
        }
        catch { }
    }

    public void OpenPlaceSearchPage()
    {
        if (!searchOpen)
        {
            searchOpen = true;
            _navigationService.PushViewModel<LocationSearchViewModel>();
        }
    }

    private async Task ConfirmLocation()
    {
        if (_currentLocation == null)
        {
            await NotifyUnknownLocation();
            return;
        }

        // Dropping the search subscription here stops a later place selection from changing the
        // location after it has been copied into the request.
        _messagingCenter.UnSubscribe<LocationSearchViewModel, GeoCodeLocation>(this, "LocationSelected");
        // A null or empty note is stored as an empty string, and the notes event is logged only
        // when text was entered.
        customerServiceRequest.Service.Notes = !string.IsNullOrEmpty(DriverNote) ? DriverNote : string.Empty;

        if (!string.IsNullOrEmpty(customerServiceRequest.Service.Notes)) LoggingService.LogEvent(LogEventNames.Roadside_Notes_Added);

        //Day 2 Test Feature Flag
        var day2Roadside = await _featureManager.IsEnabledAsync("RoadsideDay2");

        // With the flag on, only the coordinates are set; otherwise the customer's full name and
        // phone from CustomerInfo are sent with them.
        if (day2Roadside)
        {
            // Coordinates are sent as strings using the current culture's number format.
            customerServiceRequest.ServiceLocation = new NsdServiceLocation
            {
                Longitude = _currentLocation.Longitude.ToString(), 
                Latitude = _currentLocation.Latitude.ToString(),
            };
        }
        else
        {
            customerServiceRequest.ServiceLocation = new NsdServiceLocation
            {
                Longitude = _currentLocation.Longitude.ToString(),
                Latitude = _currentLocation.Latitude.ToString(),
                Name = $"{customerServiceRequest.CustomerInfo.FirstName} {customerServiceRequest.CustomerInfo.LastName}",
                Phone = customerServiceRequest.CustomerInfo.Phone
            };
        }

        var analytics = new Dictionary<string, string>() { { "FromPage", "Roadside Location Page" } };
        LoggingService.LogEvent(LogEventNames.Roadside_Continue, analytics);

        // Service "FB" always continues to another screen, and so does any service when the flag
        // is on: "FB" and "LDT" go to drop-off, all others to driver contact. With the flag off,
        // "LDT" falls to the else branch and is submitted here.
        if (customerServiceRequest.Service.Name.Equals("FB") | day2Roadside)
        {
            if (customerServiceRequest.Service.Name.Equals("FB") || customerServiceRequest.Service.Name.Equals("LDT"))
                await _navigationService.PushViewModel<RoadSideDropOffViewModel>(customerServiceRequest);
            else
                await _navigationService.PushViewModel<DriverContactInfoViewModel>(customerServiceRequest);
        }
        else
        {
            // The popup has no buttons and stays up while the request is submitted; it is hidden
            // on failure, or four seconds after success.
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.RoadSideMapHelpWay,
                Description = AppResources.RoadSideMapHelpWayBody,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.NoButtons,
                AllowBackgroundTapToClose = true
            });

            var submitResult = await _roadSideService.SubmitCustomerRequest(customerServiceRequest);

            if (!submitResult.Successful)
            {
                HidePopup();
                await _popupHelper.ShowPopup(new PopUpConfigModel
                {
                    Title = "Error Occured",
                    Description = "An Unexpected Error Occured Please Try Again Later",
                    DescriptionTextType = TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.OneButton,
                    AcceptAction = () =>
                    {
                        HidePopup();
                    },
                    AcceptButtonTitle = "Ok",
                    AllowBackgroundTapToClose = true
                }).ConfigureAwait(false);
                return;
            }

            // This runs only after a successful submit. Four seconds later the popup is hidden and the
            // confirmation screen is pushed with the result's Value.
            Device.StartTimer(TimeSpan.FromSeconds(4), () =>
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    HidePopup();
                    await _navigationService.PushViewModel<RoadSideConfirmDropViewModel>(submitResult.Value);
                });

                // Returning false stops the timer, so the navigation runs only once.
                return false;
            });

           
        }
    }

    async Task NotifyUnknownLocation()
    {
        await _popupHelper.ShowPopup(new PopUpConfigModel
        {
            Title = AppResources.RoadSideMapLocationUnknown,
            Description = AppResources.RoadSideMapLocationUnknownBody,
            DescriptionTextType = TextType.Text,
            ButtonMode = Constants.PopUpButtonMode.OneButton,
            AcceptAction = () =>
            {
                HidePopup();
            },
            AcceptButtonTitle = "OK",
            AllowBackgroundTapToClose = true
        });
    }
}
