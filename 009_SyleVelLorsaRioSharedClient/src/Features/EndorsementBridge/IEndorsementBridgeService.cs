/*
 * Declares an endorsement eligibility check and a bridge URL fetch. The check takes a policy
 * number string. The URL fetch takes an integer policy id plus the authenticated user and a
 * request model.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;

public interface IEndorsementBridgeService
{
    Task<ValueResponse<bool>> IsPolicyEligibleForEndorsements(string policyNumber);
    Task<ValueResponse<string>> GetBridgeUrlAsync (AuthenticatedUserModel user, int policyId, EndorsementBridgeUrlRequestModel request);
}
