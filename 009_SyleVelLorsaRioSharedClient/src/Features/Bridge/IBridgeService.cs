/*
 * Declares bridge URL operations that each need the authenticated user. Two of them build
 * self-service URLs, one for general pages and one for household pages, each with its own request
 * model. The other two work from the current policy term and a base URL: one fetches a requote URL
 * and the other checks requote eligibility.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Response;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Bridge;

public interface IBridgeService
{
    Task<ValueResponse<string>> GetSelfServiceBridgeUrlAsync (AuthenticatedUserModel user, SelfServiceBridgeUrlRequestModel request);
    Task<ValueResponse<string>> GetHouseholdSelfServiceBridgeUrlAsync (AuthenticatedUserModel user, HouseholdSelfServiceBridgeUrlRequestModel request);
    Task<ValueResponse<RequoteURLResponse>> GetRequoteBridge(IPolicy currentTerm, string baseUrl, AuthenticatedUserModel user);
    /// <summary>
    /// Takes the same three arguments as GetRequoteBridge but returns only a bool inside the
    /// ValueResponse.
    /// </summary>
    Task<ValueResponse<bool>> IsRequoteEligible(IPolicy currentTerm, string baseUrl, AuthenticatedUserModel user);
}
