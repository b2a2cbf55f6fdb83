/*
 * Declares three single sign-on entry points that share one request model and report success as a
 * bool; their names match the login service methods of the same kind.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public interface ISingleSignOnViewModel
{
    Task<bool> SingleSignOnAsync(SingleSignOnRequestModel request);
    Task<bool> SingleSignOnQuickPayAsync (SingleSignOnRequestModel request);
    Task<bool> LoginAsInsuredAsync(SingleSignOnRequestModel request);
}
