using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;

/// <summary>
/// Interface for operations related to the NIS specific login flow.
/// </summary>
public interface INisService
{
    /// <summary>
    /// Associates user and policy number(s).
    /// </summary>
    Task<GenericResponse> AssociateUserPolicyAsync (NisPolicy nisPolicy);
    
    /// <summary>
    /// Removes the user/policy from the usertracking table.
    /// </summary>
    Task<GenericResponse> RemoveUserPolicyAsync (NisPolicy nisPolicy);

    /// <summary>
    /// Gets the policy based on the given user id.
    /// </summary>
    Task<ListResponse<string>> GetUserPoliciesAsync (string userId);
}
