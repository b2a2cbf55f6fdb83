using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Links that open a self-service page of the web site for the signed-in user.
/// </summary>
public interface IBridgeApi
{
    [Post("/Bridge/GetSelfServiceUrl")]
    Task<ApiResponse<GetBridgeURLResponse>> GetSelfServiceUrl(GetBridgeURLRequest request);
}
