/*
 * Declares Refit calls to the account endpoints, and Refit builds the client from these
 * signatures. POST methods send their single request object as the body. GET methods put their
 * string argument in the query string under its parameter name, e.g. GetPolicyTypeAsync("P1")
 * requests /Account/GetPolicyType?policyNumber=P1. Most calls return ApiResponse, which holds both
 * status and content, so a failing status is checked on the wrapper rather than caught.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Registration;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Refit contract for sign-in, registration and account lookups.
/// </summary>
public interface IAccountApi
{
    [Post("/Account/Login")]
    Task<ApiResponse<LoginResponse>> LoginAsync(LoginRequest request);

    [Post("/Account/LoginQuickPay")]
    Task<ApiResponse<LoginQuickPayResponse>> LoginQuickPayAsync(LoginQuickPayRequest request);

    /// <summary>
    /// Takes the same request as LoginQuickPayAsync but replies with DocLoginQuickPayResponse.
    /// </summary>
    [Post("/Account/LoginQuickDocs")]
    Task<ApiResponse<DocLoginQuickPayResponse>> LoginQuickDocsAsync(LoginQuickPayRequest request);

    [Post("/Account/LoginSSO")]
    Task<ApiResponse<LoginResponse>> LoginSSOAsync(SingleSignOnRequestModel request);

    [Post("/Account/LoginSSOQuickPay")]
    Task<ApiResponse<LoginQuickPayResponse>> LoginSSOQuickPayAsync(SingleSignOnRequestModel request);

    /// <summary>
    /// Shares SingleSignOnRequestModel and LoginResponse with LoginSSOAsync; only the path differs.
    /// </summary>
    [Post("/Account/LoginAsInsured")]
    Task<ApiResponse<LoginResponse>> LoginAsInsuredAsync(SingleSignOnRequestModel request);

    [Post("/Account/GetBelmeToLoginUrl")]
    Task<ApiResponse<GetBelmeToLoginResponse>> GetBelmeToLoginUrlAsync(LoginBelmeToRequest request);

    /// <summary>
    /// Returns a bare string instead of ApiResponse, so a failing status reaches the caller as a
    /// Refit ApiException.
    /// </summary>
    [Get("/Account/DecryptPassword")]
    Task<string> DecryptPasswordAsync(string encodedPassword);

    [Post("/Account/ValidateRegistrationInfo")]
    Task<ApiResponse<RegistrationResponse>> ValidateRegistrationInfo(RegistrationRequest request);

    [Post("/Account/Register")]
    Task<ApiResponse<RegistrationResponse>> RegisterAsync(RegistrationRequest request);

    [Post("/Account/ResetPassword")]
    Task<ApiResponse<ResetPasswordResponse>> ResetPasswordAsync(ResetPasswordRequest request);

    [Get("/Account/HasMultipleAccounts")]
    Task<ApiResponse<bool>> HasMultipleAccounts(string policyNumber);

    [Get("/Account/GetAccountInfo")]
    Task<ApiResponse<string>> GetAccountInfoAsync(string policyNumber);

    [Get("/Account/GetPolicyType")]
    Task<ApiResponse<PolicyTypeResponse>> GetPolicyTypeAsync(string policyNumber);

    /// <summary>
    /// Replies with the same PolicyTypeResponse as GetPolicyTypeAsync, but from a separate
    /// endpoint.
    /// </summary>
    [Get("/Account/GetPolicyProductDetails")]
    Task<ApiResponse<PolicyTypeResponse>> GetPolicyProductDetailsAsync(string policyNumber);
}
