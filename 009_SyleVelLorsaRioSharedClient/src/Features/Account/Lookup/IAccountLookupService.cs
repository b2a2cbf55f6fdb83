/*
 * Declares a lookup that resolves a policy number to a user name, wrapped in a ValueResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Lookup;

public interface IAccountLookupService
{
    Task<ValueResponse<string>> GetUserNameByPolicyNumberAsync(string policyNumber);
}
