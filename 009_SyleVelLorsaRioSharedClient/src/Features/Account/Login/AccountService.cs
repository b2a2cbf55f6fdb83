using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

/// <summary>
///     Service class for handling account-related operations.
/// </summary>
public class AccountService : IAccountService
{
    // Fields
    private IAuthorizedAccountApi _authorizedAccountApi;
    protected readonly IApiCallWrapper _wrap;

    // Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="AccountService" /> class.
    /// </summary>
    /// <param name="authorizedAccountApi">The API for authorized account operations.</param>
    /// <param name="callWrapper">The API call wrapper.</param>
    public AccountService(IAuthorizedAccountApi authorizedAccountApi, IApiCallWrapper callWrapper)
    {
        _authorizedAccountApi = authorizedAccountApi;
        _wrap = callWrapper;
    }

    /// <summary>
    ///     Encrypts the password asynchronously.
    /// </summary>
    /// <param name="rawPassword">The raw password to be encrypted.</param>
    /// <returns>The encrypted password.</returns>
    public async Task<string> EncryptPasswordAsync(string rawPassword)
    {
        // The raw password is sent to the authorized account API for encryption; nothing is
        // encrypted locally.
        var result = await _wrap.ExAsync(async () => await _authorizedAccountApi.EncryptPasswordAsync(rawPassword));

        // The null-forgiving operator hides a null result, so callers receive null rather than an
        // exception if the wrapper yields none.
        return result!;
    }
}
