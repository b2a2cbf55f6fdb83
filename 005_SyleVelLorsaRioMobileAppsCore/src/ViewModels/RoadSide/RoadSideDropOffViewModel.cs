/*
 * Lets the user pick a roadside drop-off point and moves the service request on from there. Init
 * takes the request from the navigation data, listens for places chosen on the search page and
 * tries a five-second GPS fix. ApplyLocation records each chosen point on the main thread and
 * broadcasts it. ConfirmLocation then checks that a point exists and lies under 15 miles from the
 * service location. When the "RoadsideDay2" feature is on, it forwards the request to the
 * driver-contact page; otherwise it submits the request directly and opens the confirmation page.
 */
using System.Reactive;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

public class RoadSideDropOffViewModel : PolicyBaseViewModel
{
    /// <summary>
    /// Guards OpenPlaceSearchPage against pushing the search page twice; it is cleared each time
    /// this view appears again.
    /// </summary>
    private bool                             searchOpen;
    private ReactiveCommand<Unit, Unit>      confirmLocationCommand;
    private ReactiveCommand<Unit, Unit>      locationEntryTapped;
    private readonly IMessagingCenterWrapper _messagingCenter;
    private readonly IRoadSideService        _roadSideService;

    /// <summary>
    /// Last point applied as the drop-off; it stays null until a GPS fix or a search selection
    /// arrives, and ConfirmLocation refuses to continue while it is null.
    /// </summary>
    private GeoCodeLocation           currentLocation;
    private NsdCustomerServiceRequest _customerServiceRequest;
    /// <summary>
    /// The request read by IsDistanceValid and filled in by ConfirmLocation; Init sets it only when
    /// the navigation data is an NsdCustomerServiceRequest, so both of those depend on that having
    /// happened.
    /// </summary>
    private NsdCustomerServiceRequest customerServiceRequest;
    private string                    locationText;

    public ReactiveCommand<Unit, Unit> ConfirmLocationCommand
    {
        get => confirmLocationCommand;
        set
        {
            if (Equals(confirmLocationCommand, value))
            {
                return;
            }

            confirmLocationCommand = value;
            RaisePropertyChanged();
        }
    }

    public ReactiveCommand<Unit, Unit> LocationEntryTapped
    {
        get => locationEntryTapped;
        set
        {
            if (Equals(locationEntryTapped, value))
            {
                return;
            }

            locationEntryTapped = value;
            RaisePropertyChanged();
        }
    }

    [Reactive]
    public string LocationText
    {
        get => locationText;
        set
        {
            // Ordinal comparison, so a change only in letter case still counts as new text and
            // raises change notifications.
            if (string.Equals(locationText, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref locationText, value);
            RaisePropertyChanged();
        }
    }

    private string driverNote;

    [Reactive]
    public string DriverNote
    {
        get => driverNote;
        set
        {
            if (string.Equals(driverNote, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref driverNote, value);
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Converts the display's pixel height to device-independent units and takes 55 percent of it;
    /// for example, 2400 px at density 3 gives 800 units and a result of 440.
    /// </summary>
    public double ScreenHeight => DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.55;

    public RoadSideDropOffViewModel(ILoggingService     l, IEssentialsWrapper essentials, IPopUpHelper     p,
                               INavigationService   n, IMessagingCenterWrapper    m,         IConnectivityChecks c,
                               IDCardService idc, IRoadSideService rs) : base(l, essentials, p, n, m, c, idc)
    {
        Title                 = AppResources.RoadSideAssistanceTitle;
        _messagingCenter      = m;
        ConfirmLocationCommand    = ReactiveCommand.CreateFromTask(ConfirmLocation);
        // Tapping the location entry refreshes the point from GPS rather than opening the search
        // page.
        LocationEntryTapped       = ReactiveCommand.CreateFromTask(SetCurrentLocationByGPS);
        _roadSideService          = rs;
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        if (initData.Data is NsdCustomerServiceRequest)
        {
            _customerServiceRequest = initData.Data as NsdCustomerServiceRequest;
        }
        // Places picked on LocationSearchViewModel arrive here and replace the drop-off text with
        // the place's MainText, and null selections are ignored. This class removes the
        // subscription only after a successful direct submission in ConfirmLocation.
        _messagingCenter.Subscribe<LocationSearchViewModel, GeoCodeLocation>(this, "LocationSelected", (arg1, arg2) =>
        {
            if (arg2 is not null)
            {
                this.ApplyLocation(arg2);
            }
        });
        if (initData.Data is NsdCustomerServiceRequest)
        {
            customerServiceRequest = initData.Data as NsdCustomerServiceRequest;
        }

        // Until the GPS fix returns, currentLocation stays null, and confirming shows the
        // unknown-location popup.
        this.currentLocation = await this.LoadCurrentLocationByGPS();
        if (this.currentLocation is not null)
        {
            // The GPS point is stored without touching the text, so the field keeps the search
            // prompt set below, which the enriched path in ConfirmLocation treats as no entry.
            this.ApplyLocation(this.currentLocation, false);
        }

        LocationText = AppResources.RoadSideDropOffSearch;
    }

    public async Task<GeoCodeLocation> LoadCurrentLocationByGPS()
    {
        try
        {
            // The fix is abandoned after five seconds through this token.
            CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            Location                gpsLocation = await _essentials.GetCurrentLocation(cts);
            // A null fix shows the unknown-location popup, while an exception returns null
            // silently, so callers see null either way but only the first case informs the user.
            if (gpsLocation == null)
            {
                await NotifyUnknownLocation();
                return null;
            }

            // Only latitude and longitude come from the fix; the remaining arguments are empty
            // strings or zeros.
            return new GeoCodeLocation("", "", gpsLocation.Latitude, gpsLocation.Longitude, "", 0, 0, DistanceUOM.Miles);
        }
        catch
        {
            return null;
        }
    }

    public async Task SetCurrentLocationByGPS()
    {
        GeoCodeLocation loc = await this.LoadCurrentLocationByGPS();
        // A failed fix keeps the previous point rather than clearing it; ApplyLocation then does
        // nothing for the null value.
        this.currentLocation = loc ?? this.currentLocation;
        this.ApplyLocation(loc);
    }

    public void ApplyLocation(GeoCodeLocation loc, bool updateText = true)
    {
        try
        {
            // The update is queued to the main thread, so currentLocation and LocationText may not
            // yet be set when this method returns, and the catch covers only the queuing call.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (loc is null)
                {
                    return;
                }

                currentLocation = loc;
                // Broadcasts every applied point to subscribers of "LocationUpdateDropOff",
                // including the initial GPS point from Init.
                _messagingCenter.Send(this, "LocationUpdateDropOff", loc);
                if (updateText)
                {
                    LocationText = loc.MainText;
                }
            });
        }
        catch (Exception ex)
        {
            LoggingService.LogException(ex, null, true);
        }
    }

    public void OpenPlaceSearchPage()
    {
        if (!searchOpen)
        {
            searchOpen = true;
            _navigationService.PushViewModel<LocationSearchViewModel>();
        }
    }

    public override void ViewIsAppearing(object sender, EventArgs e)
    {
        // Reopens the guard once the search page has closed and this page shows again.
        searchOpen = false;
        LoggingService.LogEvent(LogEventNames.Roadside_Drop_Off_Screen_View);
    }

    /// <summary>
    /// Compares the pickup point, parsed from strings in ServiceLocation, with currentLocation;
    /// both must be set, and double.Parse throws on text it cannot read. The limit is strict: 14.9
    /// miles passes, while 15.0 miles sends the user to the non-happy-path page.
    /// </summary>
    private bool IsDistanceValid()
    {
        // pickup latitude and longitude
        Location loc1 = new Location(double.Parse(customerServiceRequest.ServiceLocation.Latitude), double.Parse(customerServiceRequest.ServiceLocation.Longitude));

        // drop location latitude and longitude
        Location loc2 = new Location(currentLocation.Latitude, currentLocation.Longitude);

        // calculating distance
        double distance = Location.CalculateDistance(loc1, loc2, DistanceUnits.Miles);

        // printing the results in miles
        Console.WriteLine($"Distance in Miles: {distance}");
        return distance < 15;
    }
    private async Task ConfirmLocation()
    {
        if (currentLocation is null)
        {
            await NotifyUnknownLocation();
            return;
        }

        if (!IsDistanceValid())
        {
            // Out-of-range points stop here, and the request is neither changed nor submitted.
            await _navigationService.PushViewModel<RoadSideDropPNonHappyPathViewModel>();
            return;
        }

        // The feature flag picks between two flows: when it is on, the request goes to the
        // driver-contact page for more details; when it is off, the request is submitted here.
        bool isEnriched = await _featureManager.IsEnabledAsync("RoadsideDay2");
        PopUpConfigModel  config;
        if (isEnriched)
        {
            // The enriched flow also requires a typed or selected place: empty text or the
            // untouched search prompt shows a required-field popup and stops.
            if (string.IsNullOrEmpty(LocationText) ||
                LocationText.Equals(AppResources.RoadSideDropOffSearch))
            {
                //Shows the error popup
                config = new PopUpConfigModel
                         {
                             Title                      = "Roadside Assistance",
                             Description                = "Drop off location field is required.",
                             DescriptionTextType        = TextType.Text,
                             ButtonMode                 = Constants.PopUpButtonMode.OneButton,
                             AcceptAction               = () => HidePopup(),
                             AcceptButtonTitle          = "Ok",
                             AllowBackgroundTapToClose  = true
                         };

                await _popupHelper.ShowPopup(config).ConfigureAwait(false);
                return;
            }

        }

        if (isEnriched)
        {
            // Coordinates are stored as strings formatted with the current culture.
            customerServiceRequest.DropOffLocation = new NsdDropOffLocation()
            {
                Longitude = currentLocation == null ? string.Empty : currentLocation.Longitude.ToString(), 
                Latitude = currentLocation == null ? string.Empty : currentLocation.Latitude.ToString(),
            };
            await _navigationService.PushViewModel<DriverContactInfoViewModel>(customerServiceRequest);
        }
        else
        {
            // Name is the first and last name joined with no separator, and the customer's phone
            // is copied as the drop-off contact.
            customerServiceRequest.DropOffLocation = new NsdDropOffLocation()
            {
                Longitude = currentLocation == null ? string.Empty : currentLocation.Longitude.ToString(), 
                Latitude = currentLocation == null ? string.Empty : currentLocation.Latitude.ToString(),
                Name = customerServiceRequest.CustomerInfo.FirstName + customerServiceRequest.CustomerInfo.LastName,
                Phone = customerServiceRequest.CustomerInfo.Phone
            };
            // This button-less popup stays up while the request is submitted and is hidden on both
            // outcomes.
            config = new PopUpConfigModel
                         {
                             Title                      = AppResources.RoadSideMapHelpWay,
                             Description                = AppResources.RoadSideMapHelpWayBody,
                             DescriptionTextType        = TextType.Text,
                             ButtonMode                 = Constants.PopUpButtonMode.NoButtons,
                             AllowBackgroundTapToClose  = true
                         };

            await _popupHelper.ShowPopup(config);
            var result = await _roadSideService.SubmitCustomerRequest(customerServiceRequest);
            if (!result.Successful)
            {
                // The progress popup is closed before the error popup replaces it, and the user
                // stays on this page to retry.
                HidePopup();

                //Shows the error popup
                config = new PopUpConfigModel
                         {
                             Title                      = "Error Occured",
                             Description                = "An Unexpected Error Occured Please Try Again Later",
                             DescriptionTextType        = TextType.Text,
                             ButtonMode                 = Constants.PopUpButtonMode.OneButton,
                             AcceptAction               = () => HidePopup(),
                             AcceptButtonTitle          = "Ok",
                             AllowBackgroundTapToClose  = true
                         };

                await _popupHelper.ShowPopup(config).ConfigureAwait(false);
                return;
            }

            // Stops listening for search selections once submission succeeds, so later picks no
            // longer change this request.
            _messagingCenter.UnSubscribe<LocationSearchViewModel,GeoCodeLocation>(this,"LocationSelected");
            // Hiding the popup and navigating run on the main thread, and the confirmation page
            // receives the submission result's Value.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                HidePopup();
                var logData = new Dictionary<string, string>
                              {
                                  { "FromPage", "Roadside Drop-off Location Page"}
                              };
                LoggingService.LogEvent(LogEventNames.Roadside_Continue, data: logData);

                await _navigationService.PushViewModel<RoadSideConfirmDropViewModel>(result.Value);
            });
        }
    }

    private async Task NotifyUnknownLocation()
    {
        PopUpConfigModel config = new()
                                  {
                                      Title                    = AppResources.RoadSideMapLocationUnknown,
                                      Description              = AppResources.RoadSideMapLocationUnknownBody,
                                      DescriptionTextType      = TextType.Text,
                                      ButtonMode               = Constants.PopUpButtonMode.OneButton,
                                      AcceptAction             = () => HidePopup(),
                                      AcceptButtonTitle        = "OK",
                                      AllowBackgroundTapToClose= true
                                  };

        await _popupHelper.ShowPopup(config);
    }
}
