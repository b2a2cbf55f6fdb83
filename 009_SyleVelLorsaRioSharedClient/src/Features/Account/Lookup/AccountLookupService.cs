using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Lookup;

/// <summary>
///     Represents an AccountLookupService.
/// </summary>
public class AccountLookupService : BaseService, IAccountLookupService
{
    private readonly IAccountApi _accountApi;
    protected readonly IApiCallWrapper _wrap;

    /// <summary>
    ///     Initializes a new instance of the <see cref="AccountLookupService" /> class.
    /// </summary>
    /// <param name="accountApi">The account API.</param>
    /// <param name="callWrapper">The call wrapper.</param>
    public AccountLookupService(IAccountApi accountApi, IApiCallWrapper callWrapper)
    {
        _accountApi = accountApi;
        _wrap = callWrapper;
    }

    /// <summary>
    ///     Retrieves the username associated with the specified policy number asynchronously.
    /// </summary>
    /// <param name="policyNumber">The policy number.</param>
    /// <returns>
    ///     A <see cref="ValueResponse{String}" /> object representing the username associated with the policy number.
    ///     The <see cref="ValueResponse{String}.Value" /> property contains the username if successful, or null if not found.
    ///     The <see cref="ValueResponse{String}.Successful" /> property indicates whether the operation was successful or not.
    /// </returns>
    public async Task<ValueResponse<string?>> GetUserNameByPolicyNumberAsync(string policyNumber)
    {
        // The call runs through the wrapper, so exceptions are handled there before the response
        // is validated.
        var response = await _wrap.ExAsync(async () => await _accountApi.GetAccountInfoAsync(policyNumber));

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<string?>>();
        }

        // Successful repeats the HTTP status; Value is the raw content and may be null when no
        // account matches the policy number.
        return new ValueResponse<string?>()
        {
            Successful = response.IsSuccessStatusCode,
            Value = response.Content
        };
    }
}
