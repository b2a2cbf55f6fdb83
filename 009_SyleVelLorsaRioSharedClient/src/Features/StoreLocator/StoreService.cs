/*
 * Fetches all store locations through the wrapped store API and returns them as a list of
 * StoreModel, or a generic failure when the raw response is invalid.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;

public class StoreService : BaseService, IStoreService
{
    private readonly IStoreApi _storeApi;
    protected readonly IApiCallWrapper _wrap;

    public StoreService(IStoreApi storeLocatorApi, IApiCallWrapper callWrapper)
    {
        _storeApi = storeLocatorApi;
        _wrap = callWrapper;
    }

    public async Task<ListResponse<StoreModel>> GetStoresAsync()
    {
        var response = await _wrap.ExAsync(async () => await _storeApi.GetStoresAsync());

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ListResponse<StoreModel>>();
        }

        // Items keep the API's order and count, and StoreLocationInfo must be non-null on a valid
        // response, since Select is called on it.
        return new ListResponse<StoreModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Items = response.Content.StoreLocationInfo.Select(s => StoreModel.FromBusinessEntity(s)).ToList()
        };
    }
}
