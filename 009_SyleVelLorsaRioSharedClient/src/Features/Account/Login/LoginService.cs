/*
 * Turns account API calls into session state for several login routes: plain credentials, quick
 * pay, quick docs, single sign-on, quick-pay single sign-on and signing in as an insured. Each
 * public login method sends its request through the call wrapper and checks the reply with
 * IsValidResponse. Valid replies go to one of three protected handlers. A handler stores an
 * AuthenticatedUserModel with that route's claim flags under the session key "User", then copies
 * Successful and Messages into a GenericResponse. All handlers write the same key, so each
 * successful login replaces the stored user. Two further methods fetch a login URL and decrypt a
 * password.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.QuickPay;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using Refit;
using System.Runtime.CompilerServices;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public class LoginService : BaseService, ILoginService
{
    /// <summary>
    /// Client for the account endpoints; every login route and the password decryption call go
    /// through it.
    /// </summary>
    protected readonly IAccountApi _accountApi;
    protected readonly StateManagerContainer _stateManagerContainer;
    /// <summary>
    /// Wraps each API call in this class except the one in DecryptPasswordAsync.
    /// </summary>
    protected readonly IApiCallWrapper _wrap;

    public LoginService(IAccountApi accountApi, StateManagerContainer stateManagerContainer, IApiCallWrapper callWrapper)
    {
        _accountApi = accountApi;
        _stateManagerContainer = stateManagerContainer;
        _wrap = callWrapper;
    }

    /// <summary>
    /// A well-formed reply with Successful false still reaches OnLoginAsync, so the caller gets the
    /// server's own messages rather than the generic failure.
    /// </summary>
    public async Task<GenericResponse> LoginUserAsync(LoginRequestModel request)
    {
        // Only this call and the belmeto URL call pass true to the wrapper; the other routes
        // use its default.
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.LoginAsync(request.ToBusinessEntity()), true);

        if (!IsValidResponse(apiResponse))
            return GenericFailureResponse<GenericResponse>();

        return await OnLoginAsync(apiResponse, UserClaim.Insured);
    }

    public async Task<GenericResponse> LoginQuickPayAsync(QuickPayLoginRequestModel request)
    {
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.LoginQuickPayAsync(request.ToBusinessEntity()));

        if (!IsValidResponse(apiResponse))
            return GenericFailureResponse<GenericResponse>();

        // The quick pay reply is given the policy number the user entered, because
        // OnQuickPayLoginAsync builds the stored user from the reply's PolicyNumber.
        apiResponse.Content.PolicyNumber = request.PolicyNumber;

        return await OnQuickPayLoginAsync(apiResponse.Content, UserClaim.Insured | UserClaim.QuickPay);
    }

    public async Task<GenericResponse> LoginQuickDocsAsync(QuickPayLoginRequestModel request)
    {
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.LoginQuickDocsAsync(request.ToBusinessEntity()));

        if (!IsValidResponse(apiResponse))
            return GenericFailureResponse<GenericResponse>();
        
        apiResponse.Content.PolicyNumber = request.PolicyNumber;
        return await OnLoginQuickDocsAsync(apiResponse.Content, UserClaim.Insured | UserClaim.QuickPay | UserClaim.QuickDocs);
    }


    /// <summary>
    /// Unlike LoginUserAsync, a reply with Successful false becomes the generic failure here, so
    /// its server messages are dropped and OnLoginAsync only ever sees successful replies on this
    /// route.
    /// </summary>
    public async Task<GenericResponse> SingleSignOnAsync(SingleSignOnRequestModel request)
    {
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.LoginSSOAsync(request));

        if (IsValidResponse(apiResponse) && apiResponse.Content.Successful)
        {
            return await OnLoginAsync(apiResponse, UserClaim.Insured | UserClaim.SSO);
        }

        return GenericFailureResponse<GenericResponse>();
    }

    /// <summary>
    /// The policy number is not copied from the request on this route, so the stored user takes
    /// whatever PolicyNumber the server reply carries.
    /// </summary>
    public async Task<GenericResponse> SingleSignOnQuickPayAsync(SingleSignOnRequestModel request)
    {
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.LoginSSOQuickPayAsync(request));

        if (IsValidResponse(apiResponse) && apiResponse.Content.Successful)
        {
            return await OnQuickPayLoginAsync(apiResponse.Content, UserClaim.Insured | UserClaim.QuickPay | UserClaim.SSO);
        }

        return GenericFailureResponse<GenericResponse>();
    }

    public async Task<GenericResponse> LoginAsInsuredAsync(SingleSignOnRequestModel request)
    {
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.LoginAsInsuredAsync(request));

        if (!IsValidResponse(apiResponse))
            return GenericFailureResponse<GenericResponse>();

        // This route signs in with only the InternalAgent flag, without Insured.
        return await OnLoginAsync(apiResponse, UserClaim.InternalAgent);
    }

    /// <summary>
    /// On success it stores a user with a fixed user name, no email and employee number 0. The
    /// reply's single policy number becomes both PolicyNumber and the one-item PolicyNumbers list.
    /// Claims are bit flags, so Insured | QuickPay carries both. On failure nothing is stored, but
    /// the reply's messages are still returned.
    /// </summary>
    protected async Task<GenericResponse> OnQuickPayLoginAsync(LoginQuickPayResponse apiResponseContent, UserClaim claims)
    {
        if (apiResponseContent.Successful)
        {
            var userModel = new AuthenticatedUserModel
            {
                UserName = "CSSQuickPay",
                PolicyNumber = apiResponseContent.PolicyNumber,
                PolicyNumbers = new List<string>(1) { apiResponseContent.PolicyNumber},
                EmailAddress = "",
                EmployeeNumber = 0,
                Claims = claims,
            };

            await _stateManagerContainer.Session.SetAsync("User", userModel);
        }

        return new GenericResponse
        {
            Successful = apiResponseContent.Successful,
            Messages = apiResponseContent.Messages
        };
    }

    /// <summary>
    /// Same steps as OnQuickPayLoginAsync for the quick docs reply type; the claims passed in add
    /// QuickDocs to the quick pay flags.
    /// </summary>
    protected async Task<GenericResponse> OnLoginQuickDocsAsync(DocLoginQuickPayResponse apiResponseContent, UserClaim claims)
    {
        if (apiResponseContent.Successful)
        {
            var userModel = new AuthenticatedUserModel
            {
                UserName = "CSSQuickPay",
                PolicyNumber = apiResponseContent.PolicyNumber,
                PolicyNumbers = new List<string>(1) { apiResponseContent.PolicyNumber },
                EmailAddress = "",
                EmployeeNumber = 0,
                Claims = claims,
            };

            await _stateManagerContainer.Session.SetAsync("User", userModel);
        }

        return new GenericResponse
        {
            Successful = apiResponseContent.Successful,
            Messages = apiResponseContent.Messages
        };
    }

    
    /// <summary>
    /// PolicyNumber is the first entry of LoginInfo.PolicyNumbers, and First() throws on an empty
    /// sequence, so a successful reply with LoginInfo present needs at least one policy number.
    /// With LoginInfo null, every user field is null except EmployeeNumber, which falls back to 0.
    /// </summary>
    protected async Task<GenericResponse> OnLoginAsync(ApiResponse<LoginResponse> apiResponse, UserClaim claims)
    {
        if (apiResponse.Content.Successful)
        {
            var user = new AuthenticatedUserModel
            {
                UserName = apiResponse.Content.LoginInfo?.UserName,
                PolicyNumber = apiResponse.Content.LoginInfo?.PolicyNumbers.First(),
                PolicyNumbers = apiResponse.Content.LoginInfo?.PolicyNumbers,
                EmailAddress = apiResponse.Content.LoginInfo?.EmailAddress,
                EmployeeNumber = apiResponse.Content.LoginInfo?.EmployeeNumber ?? 0,
                Claims = claims
            };

            await _stateManagerContainer.Session.SetAsync("User", user);

            //OAuth Client Credentials for session
            if (apiResponse.Content.AuthenticationOptions is not null)
                await _stateManagerContainer.Session.SetAsync("ClientCredentials", apiResponse.Content.AuthenticationOptions);

            // Only the first value of the UserToken header is stored. A reply without the header
            // leaves any token stored by an earlier login in place.
            if (apiResponse.Headers.Contains("UserToken"))
                await _stateManagerContainer.Session.SetAsync("UserToken", apiResponse.Headers.GetValues("UserToken").First());
        }

        return new GenericResponse
        {
            Successful = apiResponse.Content.Successful,
            Messages = apiResponse.Content.Messages
        };
    }

    /// <summary>
    /// Value is filled only when Successful is true, so a well-formed reply with Successful false
    /// returns its messages with a null Value.
    /// </summary>
    public async Task<ValueResponse<GetBelmeToLoginResponse>> GetBelmeToLoginUrlAsync(LoginBelmeToRequest request)
    {
        var apiResponse = await _wrap.ExAsync(async () => await _accountApi.GetBelmeToLoginUrlAsync(request), true);

        if (!IsValidResponse(apiResponse))
            return GenericFailureResponse<ValueResponse<GetBelmeToLoginResponse>>();

        return new ValueResponse<GetBelmeToLoginResponse>
        {
            Successful = apiResponse.Content.Successful,
            Messages = apiResponse.Content.Messages,
            Value = apiResponse.Content.Successful ? apiResponse.Content : null
        };
    }
    
    /// <summary>
    /// Calls the API directly, without the wrapper or IsValidResponse, so any exception from the
    /// call reaches the caller; leading and trailing whitespace is trimmed from the returned text.
    /// </summary>
    public async Task<string> DecryptPasswordAsync(string encodedPassword)
    {
        var response = await _accountApi.DecryptPasswordAsync(encodedPassword);
        return response.Trim();
    }
}
