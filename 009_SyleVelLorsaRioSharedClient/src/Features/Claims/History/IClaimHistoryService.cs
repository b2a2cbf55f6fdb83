/*
 * Declares a fetch of a policy's claim history by policy number, returning ClaimModel items inside
 * a ListResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.History;

public interface IClaimHistoryService
{
    Task<ListResponse<ClaimModel>> GetClaimHistoryAsync(string policyNumber);
}
