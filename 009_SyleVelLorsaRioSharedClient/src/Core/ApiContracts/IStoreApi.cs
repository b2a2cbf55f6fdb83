/*
 * Declares a Refit client for store locator calls: a parameterless GET that lists all locations,
 * and a POST that sends a request body to fetch details for one location.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

public interface IStoreApi
{
    [Get("/StoreLocator/GetStoreLocations")]
    Task<ApiResponse<GetLocationsResponse>> GetStoresAsync ();
    
    [Post("/StoreLocator/GetLocationInfo")]
    Task<ApiResponse<GetLocationInfoResponse>> GetStoreInfoAsync(GetLocationInfoRequest request);
}
