using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Account calls that need a signed-in caller.
/// </summary>
public interface IAuthorizedAccountApi
{
    [Get("/AuthorizedAccount/EncryptPassword")]
    Task<string> EncryptPasswordAsync(string rawPassword);
}
