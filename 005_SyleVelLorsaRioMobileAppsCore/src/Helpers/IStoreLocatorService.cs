/*
 * Turns a store-list response and the current device location into a bindable ObservableCollection
 * of stores, and opens directions to a given store.
 */
using Microsoft.Maui.Devices.Sensors;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public interface IStoreLocatorService
    {
        ObservableCollection<StoreModel> GetStoreLocations(Location currentLocation, ListResponse<StoreModel> storeResponse);
        Task ExecuteGetDirectionsCommand(StoreModel storeLocation);
    }
}
