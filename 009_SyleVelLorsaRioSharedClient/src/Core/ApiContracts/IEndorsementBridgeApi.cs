using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Hands a policy over to the web endorsement flow.
/// </summary>
public interface IEndorsementBridgeApi
{
    [Get("/EndorsementBridge/IsPolicyEligibleForEndorsements")]
    Task<ApiResponse<bool>> IsPolicyEligibleForEndorsementsAsync(string policyNumber);

    [Post("/EndorsementBridge/GetBridgeUrl")]
    Task<ApiResponse<GetBridgeURLResponse>> GetBridgeUrlAsync(GetBridgeURLRequest request);
}
