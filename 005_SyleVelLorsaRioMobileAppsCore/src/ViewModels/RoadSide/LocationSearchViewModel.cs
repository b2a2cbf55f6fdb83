/*
 * Drives a place search for roadside assistance. Each new PickupText runs a nearby search through
 * the geocoding service and works out each result's distance in miles from the device's last known
 * location. The results are then published in Places, nearest first. Setting PlaceSelected loads
 * that place's details, sends them as a "LocationSelected" message from this view model and pops
 * the screen, so the previous screen receives the choice through the messaging center.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    public class LocationSearchViewModel : PolicyBaseViewModel
    {
        private readonly IMessagingCenterWrapper _messagingCenter;
        /// <summary>
        /// Resolved through Service&lt;T&gt;() in the constructor rather than taken from the
        /// constructor parameters.
        /// </summary>
        public readonly IGeoCode _geoCodeService;

        public ICommand GetPlacesCommand
        {
            get => _getPlacesCommand;
            set
            {
                if (Equals(_getPlacesCommand, value))
                {
                    return;
                }

                _getPlacesCommand = value;
                RaisePropertyChanged();
            }
        }

        public ICommand GetPlaceDetailCommand
        {
            get => _getPlaceDetailCommand;
            set
            {
                if (Equals(_getPlaceDetailCommand, value))
                {
                    return;
                }

                _getPlaceDetailCommand = value;
                RaisePropertyChanged();
            }
        }
        GeoCodeLocation _placeSelected;
        string _pickupText;
        ICommand _getPlacesCommand;
        ICommand _getPlaceDetailCommand;

        /// <summary>
        /// Replaced with a new list after each search that returns results. An empty or failed
        /// match keeps the previous list on screen.
        /// </summary>
        List<GeoCodeLocation> places;
        [Reactive]
        public List<GeoCodeLocation> Places
        {
            get => places;
            set {
                if (Equals(places, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref places, value);
                RaisePropertyChanged();
            }
        }


        public LocationSearchViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            Core.Services.IDCardService idc
        ) : base(l, essentials, p, n, m, c, idc)
        {
            Title = Resources.AppResources.RoadSideAssistanceTitle;
            _geoCodeService = this.Service<IGeoCode>();
            // Fetched through the service locator, although a messaging center is also passed to
            // the base as m.
            _messagingCenter = this.Service<IMessagingCenterWrapper>();
            // Command<T> runs the async lambdas without awaiting them, so Execute returns before
            // the search or detail load has finished.
            GetPlacesCommand = new Command<string>(async (param) => await GetPlacesByName(param));
            GetPlaceDetailCommand = new Command<GeoCodeLocation>(async (param) => await GetPlacesDetail(param));
        }
        
        public override void ViewIsAppearing(object sender, EventArgs e)
        {
            LoggingService.LogEvent(
                LogEventNames.Roadside_Location_Search_Screen_View,
                null, true);
        }
        
        public GeoCodeLocation PlaceSelected
        {
            get => _placeSelected;
            set
            {
                if (Equals(_placeSelected, value))
                {
                    return;
                }
                _placeSelected = value;
                RaisePropertyChanged();
                // Selecting a place starts the detail load at once. Selecting the same item again
                // does nothing because of the equality check above.
                GetPlaceDetailCommand.Execute(value);
            }
        }

        public string PickupText
        {
            get => _pickupText;
            set
            {
                if (string.Equals(_pickupText, value)) { return; }
                _pickupText = value;
                RaisePropertyChanged();
                // Every distinct text value starts a search. GetPlacesByName ignores null or empty
                // text.
                GetPlacesCommand.Execute(value);
            }
        }

        public async Task GetPlacesByName(string placeText)
        {
            if(String.IsNullOrEmpty(placeText)){ return; }
            
            var response = await _geoCodeService.SearchNearby(placeText);
            var placeResult = response.Locations;

            // May return null when no location is cached; distances are then left unset.
            var loc = await Microsoft.Maui.Devices.Sensors.Geolocation.GetLastKnownLocationAsync();

            // The check covers only the loop. Without a known location, each result keeps the
            // DistanceNumber it came with, and the sort below uses that value.
            if (loc != null)
            foreach (GeoCodeLocation prediction in placeResult)
            {
                double dist =  Microsoft.Maui.Devices.Sensors.Location.CalculateDistance(loc, new Microsoft.Maui.Devices.Sensors.Location(prediction.Latitude, prediction.Longitude), Microsoft.Maui.Devices.Sensors.DistanceUnits.Miles);
                // For example, 3.14159 miles is shown as "3.14 mi", while DistanceNumber keeps the
                // unrounded value for sorting.
                prediction.DistanceString = $"{System.Math.Round(dist,2)} mi";
                prediction.DistanceNumber = dist;
            }

            // OrderBy is a stable sort, so results at equal distances keep the order the service
            // returned them in.
            if (placeResult != null && placeResult.Count > 0)
                Places = new List<GeoCodeLocation>(placeResult.OrderBy(c => c.DistanceNumber));
        }

        public async Task GetPlacesDetail(GeoCodeLocation loc)
        {
            if (loc == null) 
            { 
                return; 
            }

            // A null result sends nothing and leaves the screen open, so the user can pick another
            // place.
            var data =  await _geoCodeService.LoadDetails(loc);

            if (data != null)
            {
                // The message is sent before the pop, so subscribers are notified while this
                // screen is still on the stack.
                _messagingCenter.Send(this, "LocationSelected", data);
                await _navigationService.PopViewModel();
            }
            
        }
    }
}
