using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;

/// <summary>
///     Represents a service for handling login.
/// </summary>
public class NisService : BaseService, INisService
{
    private readonly INisApi _HandleLoginApi;

    /// <summary>
    ///     Initializes a new instance of the <see cref="NisService" /> class.
    /// </summary>
    /// <param name="nisApi">The nis API.</param>
    public NisService(INisApi nisApi)
    {
        _HandleLoginApi = nisApi;
    }

    /// <summary>
    ///     Asynchronously associates the user policy.
    /// </summary>
    /// <param name="nisPolicy">The nis policy.</param>
    /// <returns></returns>
    public async Task<GenericResponse> AssociateUserPolicyAsync(NisPolicy nisPolicy)
    {
        // An invalid response is mapped to a generic failure instead of throwing, so callers check
        // Successful.
        var response = await _HandleLoginApi.AssociateUserPolicyAsync(nisPolicy);
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<GenericResponse>();
        }

        // Content is asserted non-null because IsValidResponse accepted the response.
        return response.Content!;
    }

    /// <summary>
    ///     Asynchronously removes the user policy.
    /// </summary>
    /// <param name="nisPolicy">The nis policy.</param>
    /// <returns></returns>
    public async Task<GenericResponse> RemoveUserPolicyAsync(NisPolicy nisPolicy)
    {
        var response = await _HandleLoginApi.RemoveUserPolicyAsync(nisPolicy);
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<GenericResponse>();
        }

        return response.Content!;
    }

    /// <summary>
    ///     Gets the user policies async.
    /// </summary>
    /// <param name="userId">The user identifier.</param>
    /// <returns></returns>
    public async Task<ListResponse<string>> GetUserPoliciesAsync(string userId)
    {
        // Callers such as the login view model treat an unsuccessful result as a failed sign-in.
        var response = await _HandleLoginApi.GetUserPoliciesAsync(userId);
        if (!IsValidResponse(response))
        {
            // The failure response is built by the base class; its Items and Messages are what the
            // login flow reads next.
            return GenericFailureResponse<ListResponse<string>>();
        }

        return response.Content!;
    }
}
