/*
 * Declares the login entry points for the client. Most of them return a GenericResponse. The URL
 * lookup returns a ValueResponse around its response model, and password decryption returns a bare
 * string. Several methods share request types: the QuickPay and QuickDocs logins both take
 * QuickPayLoginRequestModel, and the three single sign-on style calls all take
 * SingleSignOnRequestModel.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Response;
using SyleVel.LorsaRio.Shared.Client.Features.Account.QuickPay;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public interface ILoginService
{
    Task<GenericResponse> LoginUserAsync(LoginRequestModel request);
    Task<GenericResponse> LoginQuickPayAsync (QuickPayLoginRequestModel request);
    /// <summary>
    /// Takes the same request model as the QuickPay login.
    /// </summary>
    Task<GenericResponse> LoginQuickDocsAsync (QuickPayLoginRequestModel request);
    Task<GenericResponse> SingleSignOnAsync (SingleSignOnRequestModel request);
    Task<GenericResponse> SingleSignOnQuickPayAsync (SingleSignOnRequestModel request);
    Task<GenericResponse> LoginAsInsuredAsync (SingleSignOnRequestModel request);
    Task<ValueResponse<GetBelmeToLoginResponse>> GetBelmeToLoginUrlAsync (LoginBelmeToRequest request);
    /// <summary>
    /// Returns a bare string with no response wrapper, unlike the other members.
    /// </summary>
    Task<string> DecryptPasswordAsync (string encodedPassword);
}
