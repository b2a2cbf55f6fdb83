using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Claims of a policy and the link into the claims portal.
/// </summary>
public interface IClaimsApi
{
    [Get("/Claims/GetClaims")]
    Task<ApiResponse<GetClaimsByPolicyNumberResponse>> GetClaimsAsync(string policyNumber);

    [Post("/Claims/GetClaimsUrl")]
    Task<ApiResponse<GetFNOLResponse>> GetClaimsUrlAsync(GetFNOLRequest request);
}
