/*
 * Works out each store's distance from the device's location, keeps the nearby stores sorted
 * nearest first, and hands a chosen store to the device's maps app for driving directions.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    /// <summary>
    /// Orders the stores by distance from the device and keeps those within 50 miles, the reach
    /// that the brands' "store not found" message names.
    /// </summary>
    public class StoreLocatorService : IStoreLocatorService
    {
        /// <summary>
        /// The comparison is inclusive: a store exactly 50 miles away is kept.
        /// </summary>
        private const double MaxDistanceInMiles = 50;

        public ObservableCollection<StoreModel> GetStoreLocations(Location currentLocation, ListResponse<StoreModel> storeResponse)
        {
            // Distances are written onto the response's own store objects, including the stores
            // that the filter below then drops.
            foreach (var store in storeResponse.Items)
                store.DistanceInMiles = Location.CalculateDistance(currentLocation, new Location(store.Latitude, store.Longitude), DistanceUnits.Miles);

            // Example: stores at 12, 3 and 60 miles come back as 3 then 12, and 60 is dropped; an
            // empty response gives an empty collection.
            return new ObservableCollection<StoreModel>(storeResponse.Items.Where(s => s.DistanceInMiles <= MaxDistanceInMiles).OrderBy(s => s.DistanceInMiles));
        }

        public async Task ExecuteGetDirectionsCommand(StoreModel storeLocation)
        {
            var options = new MapLaunchOptions { NavigationMode = NavigationMode.Driving, Name = storeLocation.LocationName };
            // Directions use the routable coordinates, not the Latitude/Longitude used for
            // distance; the name labels the destination.
            await Map.OpenAsync(new Location(storeLocation.RoutableLatitude, storeLocation.RoutableLongitude), options);
        }
    }
}
