/*
 * Drives the roadside assistance confirmation screen for a service request. Init reads the
 * request's call identifier from the navigation data and fetches the service status once. It then
 * starts a five-second timer that keeps refreshing the arrival-time text, and resolves a drop
 * location from GPS. A location picked on the search page arrives through the messaging center and
 * goes through the same ApplyLocation path as the GPS fix. The timer is stopped when the view
 * disappears or the back command runs, and restarted when the view appears again. Commands place a
 * call to the roadside number (falling back to the clipboard), explain how to cancel, refresh the
 * status or return to the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Request;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class RoadSideConfirmDropViewModel : PolicyBaseViewModel
    {
        private readonly IRoadSideService _roadSideService;
        private RoadSideCustomerResponseModel _roadSideCustomerResponseModel;
        /// <summary>
        /// Holds the same essentials object that the constructor also passes to the base class;
        /// phone calls and clipboard use it.
        /// </summary>
        public readonly IEssentialsWrapper _essentialsService;
        private readonly IMessagingCenterWrapper _messagingCenter;
        /// <summary>
        /// Last GPS result; stays null when the location lookup timed out, failed or returned
        /// nothing.
        /// </summary>
        private GeoCodeLocation _currentLocation;
        /// <summary>
        /// Each command setter returns early on an equal value, so no change notification is
        /// raised; all five commands are assigned once in the constructor.
        /// </summary>
        public ReactiveCommand<Unit, Unit> RefreshCommand
        {
            get { return _refreshCommand; }
            set 
            { 
                if (Equals(_refreshCommand, value))
                    return;
                _refreshCommand = value;
                this.RaisePropertyChanged(nameof(RefreshCommand));
            }
        }
        
        public ReactiveCommand<Unit, Unit> CallDriverCommand
        {
            get { return _callDriverCommand; }
            set 
            { 
                if (Equals(_callDriverCommand, value))
                    return;
                _callDriverCommand = value;
                this.RaisePropertyChanged(nameof(CallDriverCommand));
            }
        }
        
        public ReactiveCommand<Unit, Unit> CancelCommand
        {
            get { return _cancelCommand; }
            set 
            { 
                if (Equals(_cancelCommand, value))
                    return;
                _cancelCommand = value;
                this.RaisePropertyChanged(nameof(CancelCommand));
            }
        }
        
        public ReactiveCommand<Unit, Unit> LogCallRoadsideNumberCommand
        {
            get { return _logCallRoadsideNumberCommand; }
            set 
            { 
                if (Equals(_logCallRoadsideNumberCommand, value))
                    return;
                _logCallRoadsideNumberCommand = value;
                this.RaisePropertyChanged(nameof(LogCallRoadsideNumberCommand));
            }
        }
        
        public ReactiveCommand<Unit, Unit> OnBackCommand
        {
            get { return _onBackCommand; }
            set 
            { 
                if (Equals(_onBackCommand, value))
                    return;
                _onBackCommand = value;
                this.RaisePropertyChanged(nameof(OnBackCommand));
            }
        }

        /// <summary>
        /// The setter compares ordinally, so text that differs only in letter case still counts as
        /// a change.
        /// </summary>
        [Reactive]
        public string LocationText
        {
            get { return _locationText; }
            set
            {
                if (string.Equals(_locationText, value, StringComparison.Ordinal))
                    return;
                this.RaiseAndSetIfChanged(ref _locationText, value);
                this.RaisePropertyChanged(nameof(LocationText));
            }
        }
        
        [Reactive]
        public string DriverNote
        {
            get { return _driverNote; }
            set
            {
                if (string.Equals(_driverNote, value, StringComparison.Ordinal))
                    return;
                this.RaiseAndSetIfChanged(ref _driverNote, value);
                this.RaisePropertyChanged(nameof(DriverNote));
            }
        }
        
        [Reactive]
        public string CallID
        {
            get { return _callID; }
            set
            {
                if (string.Equals(_callID, value, StringComparison.Ordinal))
                    return;
                this.RaiseAndSetIfChanged(ref _callID, value);
                this.RaisePropertyChanged(nameof(CallID));
            }
        }
        
        [Reactive]
        public string ArrivalTime
        {
            get { return _arrivalTime; }
            set
            {
                if (string.Equals(_arrivalTime, value, StringComparison.Ordinal))
                    return;
                this.RaiseAndSetIfChanged(ref _arrivalTime, value);
                this.RaisePropertyChanged(nameof(ArrivalTime));
            }
        }

        /// <summary>
        /// Converts the display height from pixels to device-independent units by dividing by
        /// density, then takes 40 percent; for example 2400 px at density 3 gives 800, then 320.
        /// </summary>
        public double ScreenHeight
        {
            get
            {
                return (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density) * 0.40;
            }
        }

        /// <summary>
        /// Extra detail attached to every call-roadside-number log event.
        /// </summary>
        private Dictionary<string, string> _logDetails = new Dictionary<string, string>()
        {
            {
                "FromPage", "Roadside Confirmation Page"
            }
        };

        private ReactiveCommand<Unit, Unit> _refreshCommand;
        private ReactiveCommand<Unit, Unit> _callDriverCommand;
        private ReactiveCommand<Unit, Unit> _cancelCommand;
        private ReactiveCommand<Unit, Unit> _logCallRoadsideNumberCommand;
        private ReactiveCommand<Unit, Unit> _onBackCommand;
        private string _locationText;
        private string _driverNote;
        private string _callID;
        private string _arrivalTime;
        /// <summary>
        /// Null until Init reaches StartPooling, so the appearing and disappearing handlers must
        /// tolerate a missing timer.
        /// </summary>
        private IDispatcherTimer _statusTimer;

        public RoadSideConfirmDropViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc,
            IRoadSideService rs): base(l, essentials, p, n, m, c, idc)
        {
            Title = AppResources.RoadSideAssistanceTitle;
            _roadSideService = rs;
            _essentialsService = essentials;
            _messagingCenter = m;

            // CreateFromTask commands run the asynchronous methods; the last two commands wrap
            // synchronous methods.
            CallDriverCommand = ReactiveCommand.CreateFromTask(CallDriver);
            RefreshCommand = ReactiveCommand.CreateFromTask(ExecuteRefreshCommand);
            CancelCommand = ReactiveCommand.CreateFromTask(CancelRequest);
            LogCallRoadsideNumberCommand = ReactiveCommand.Create(ExecuteLogCallRoadsideNumberCommand);
            OnBackCommand = ReactiveCommand.Create(ExecuteBackCommand);
        }

        /// <summary>
        /// Logs the screen view and restarts polling only when a timer already exists and is
        /// stopped, for example after the view disappeared and then came back.
        /// </summary>
        public override void ViewIsAppearing(object sender, EventArgs e)
        {
            LoggingService.LogEvent(LogEventNames.Roadside_Confirm_Location_Screen_View);
            if (_statusTimer != null && !_statusTimer.IsRunning)
            {
                _statusTimer.Start();
            }
        }

        public override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            _statusTimer?.Stop();
        }

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            // Any other data, including null, falls back to an empty model, so the later CallIDX
            // reads do not dereference null.
            _roadSideCustomerResponseModel = initData.Data is RoadSideCustomerResponseModel ? initData.Data as RoadSideCustomerResponseModel : new RoadSideCustomerResponseModel();
            // Receives the location chosen on the search page under the "LocationSelected" key;
            // null payloads are ignored, and each Init call subscribes again.
            _messagingCenter.Subscribe<LocationSearchViewModel, GeoCodeLocation>(this, "LocationSelected", (arg1, arg2) =>
            {
                if (arg2 != null)
                {
                    ApplyLocation(arg2);
                }
            });
            CallID = AppResources.RoadSideDropCallID + " " + _roadSideCustomerResponseModel.CallIDX;
            // Status is fetched once before polling starts, so the arrival time appears without
            // waiting five seconds for the first tick.
            await GetServiceStatus();
            StartPooling();
            // The GPS lookup runs after polling has started, so a slow or failed location fix does
            // not hold up status updates.
            _currentLocation = await LoadCurrentLocationByGPS();
            if (_currentLocation != null)
            {
                ApplyLocation(_currentLocation);
            }
        }

        /// <summary>
        /// Each call stops any earlier timer and creates a new one, which is kept so it can be
        /// stopped when the user leaves.
        /// </summary>
        private void StartPooling()
        {
            // Stops any previous timer so repeated calls never leave two timers polling at once.
            _statusTimer?.Stop();
            IDispatcherTimer timer = Application.Current.Dispatcher.CreateTimer();
            _statusTimer = timer;
            timer.Interval = TimeSpan.FromSeconds(5);
            // Each tick posts the status refresh to the main thread without awaiting it, so a slow
            // request can still be running when the next tick fires.
            timer.Tick += (s, e) =>
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await GetServiceStatus();
                });
            };
            timer.Start();
        }

        public async Task<GeoCodeLocation> LoadCurrentLocationByGPS()
        {
            try
            {
                // Limits the location request to five seconds; a timeout ends in the catch block
                // and returns null.
                var cancelTokenSource = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(5));
                var location = await _essentials.GetCurrentLocation(cancelTokenSource);
                // A null fix shows the unknown-location popup and returns null, while an exception
                // returns null silently, without a popup.
                if (location == null)
                {
                    await NotifyUnknownLocation();
                    return null;
                }

                // Only latitude and longitude are filled in; the text fields are empty, the
                // distances are zero and the unit is miles.
                return new GeoCodeLocation("", "", location.Latitude, location.Longitude, "", 0.0, 0.0, DistanceUOM.Miles);
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Passes the result on even when it is null; ApplyLocation ignores a null value.
        /// </summary>
        public async Task SetCurrentLocationByGPS()
        {
            _currentLocation = await LoadCurrentLocationByGPS();
            ApplyLocation(_currentLocation);
        }

        public void ApplyLocation(GeoCodeLocation loc)
        {
            try
            {
                // Work is posted to the main thread, and the null check runs inside it, so a null
                // location neither sends a message nor changes LocationText.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (loc == null)
                    {
                        return;
                    }

                    // Broadcasts the new drop location under "DropLocationUpdate" before the bound
                    // text is updated.
                    _messagingCenter.Send(this, "DropLocationUpdate", loc);
                    
                    LocationText = loc.MainText;
                });
            }
            catch
            {
            }
        }

        public void OpenPlaceSearchPage()
        {
            // The selection made on this page comes back through the "LocationSelected"
            // subscription set up in Init.
            _navigationService.PushViewModel<LocationSearchViewModel>();
        }

        private async Task GetServiceStatus()
        {
            // Queries the status for the call identifier taken from the navigation data.
            var result = await _roadSideService.GetServiceStatus(new StatusRequest
            {
                CallIDX = _roadSideCustomerResponseModel.CallIDX
            });

            // When Value is null, model?.Time is null and string.Format inserts an empty string in
            // the arrival-time text.
            var model = result.Value; 
            ArrivalTime = string.Format(AppResources.RoadSideDropArrivalTime, model?.Time);
        }

        private async Task ExecuteRefreshCommand()
        {
            await GetServiceStatus();
        }

        private async Task NotifyUnknownLocation()
        {
            // One-button notice whose accept action only closes the popup.
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.RoadSideMapLocationUnknown,
                Description = AppResources.RoadSideMapLocationUnknownBody,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = ()=>{HidePopup();},
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = true
            });
        }

        private async Task CancelRequest()
        {
            // No request is cancelled here: the popup tells the user to phone the roadside number,
            // and its Call button closes the popup and then runs CallDriver.
            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = "Call to Cancel",
                Description = "If you would like to cancel your service request, please call " + App.Settings.RoadsidePhone,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = () => { _popupHelper.HidePopup(); },
                DeclineButtonTitle = AppResources.CancelButtonText,
                AcceptButtonTitle = "Call",
                AcceptAction = async () => { _popupHelper.HidePopup();  await CallDriver(); },
                AllowBackgroundTapToClose = true
            });
        }
        
        /// <summary>
        /// Logs two events, then tries to dial the configured roadside number.
        /// </summary>
        private async Task CallDriver()
        {
            LoggingService.LogEvent(LogEventNames.Roadside_Request_Complete_Click_Cancel);
            ExecuteLogCallRoadsideNumberCommand();
            var roadsidePhone = App.Settings.RoadsidePhone;
            // When dialing is not possible, the number is copied to the clipboard and a popup
            // explains this.
            if (!_essentialsService.PlacePhoneCall(roadsidePhone))
            {
                await _essentialsService.SendToClipboard(roadsidePhone);
                await _popupHelper.ShowPopup(new PopUpConfigModel
                {
                    Title = AppResources.PageContentWordsNumberSentToClipboard,
                    Description = AppResources.PageContentWordsCannotDialPhone,
                    DescriptionTextType = TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.OneButton,
                    AcceptAction = ()=>{_popupHelper.HidePopup();},
                    AcceptButtonTitle = AppResources.PageContentWordClose,
                    AllowBackgroundTapToClose = true
                });
            }
        }

        /// <summary>
        /// Called directly by CallDriver as well as through its command, so every call attempt is
        /// logged with _logDetails.
        /// </summary>
        private void ExecuteLogCallRoadsideNumberCommand()
        {
            LoggingService.LogEvent(LogEventNames.Call_RoadsideNumber_Click, _logDetails);
        }
        /// <summary>
        /// Stops polling before leaving, so status requests do not continue after navigating to the
        /// dashboard.
        /// </summary>
        private void ExecuteBackCommand()
        {
            _statusTimer?.Stop();
            _navigationService.NavigateToDashboard();
        }
    }
}
