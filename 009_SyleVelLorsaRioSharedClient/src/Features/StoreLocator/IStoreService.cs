/*
 * Declares one asynchronous call that returns stores as a ListResponse of StoreModel.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;

public interface IStoreService
{
    Task<ListResponse<StoreModel>> GetStoresAsync();
}
