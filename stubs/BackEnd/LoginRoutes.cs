// Back-end stand-in for the app's REST API: the account's other log-ins (IAccountApi) and the
// identity service's policy links (INisApi), which the app itself does not call.
// - Quick pay and quick docs: the policy number and the insured's last name (a business policy: its
//   business name) must match the store's policy; no account is needed.
// - The brand's log-in link checks the user's password and gives a single sign-on token with the
//   link (the store's site "BelmeToLogin"); single sign-on takes that token once: as the user, for
//   the user's quick pay, or, for staff (an employee number), as the insured of the policy that the
//   request's instance id names.
// - The identity service's user id is the store's user name; its policies are the user's policies.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Response;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class LoginRoutes
{
    public const string BadToken = "The sign-on token is not valid.";

    /// <summary>The client's SingleSignOnRequestModel.</summary>
    public class SingleSignOnRequest
    {
        public string AccessToken { get; set; }
        public string InstanceId { get; set; }
    }

    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/Account/LoginQuickPay", (LoginQuickPayRequest request) => QuickPayPolicy(store, request) is { } policy
            ? Ok(new LoginQuickPayResponse { PolicyNumber = policy.PolicyNumber })
            : Fail<LoginQuickPayResponse>(AccountRoutes.NoMatch));
        // Documents of a policy that has an account need its log-in; a household policy's are on the household site.
        app.MapPost("/Account/LoginQuickDocs", (LoginQuickPayRequest request) => QuickPayPolicy(store, request) is { } policy
            ? Ok(new DocLoginQuickPayResponse
            {
                PolicyNumber = policy.PolicyNumber, PhoneNumber = policy.PolicyInfo.ContactInformation.PhoneNumbers?.FirstOrDefault()?.Number,
                IsRequireLogin = store.UsersOf(policy.PolicyNumber).Count > 0, IsRedirect = policy.PolicyInfo.CoreDetails.SiteName == "HO"
            })
            : Fail<DocLoginQuickPayResponse>(AccountRoutes.NoMatch));
        app.MapPost("/Account/GetBelmeToLoginUrl", (LoginBelmeToRequest request) => BrandLogin(store, request));
        app.MapPost("/Account/LoginSSO", (SingleSignOnRequest request, HttpResponse http) => SignOn(store, request, http));
        app.MapPost("/Account/LoginSSOQuickPay", (SingleSignOnRequest request) => Redeem(store, request.AccessToken) is { } user
            ? user.PolicyNumbers.FirstOrDefault() is { } policyNumber
                ? Ok(new LoginQuickPayResponse { PolicyNumber = policyNumber })
                : Fail<LoginQuickPayResponse>(AccountRoutes.UserNotFound)
            : Fail<LoginQuickPayResponse>(BadToken));
        app.MapPost("/Account/LoginAsInsured", (SingleSignOnRequest request, HttpResponse http) => AsInsured(store, request, http));
        app.MapGet("/Nis/GetUserPolicies", (string userId) => store.User(userId) is { } user
            ? new ListResponse<string> { Successful = true, Items = user.PolicyNumbers.ToList() }
            : ListResponse<string>.AsFailure("User not found."));
        app.MapPost("/Nis/AssociateUserPolicy", (NisPolicy request) => Link(store, request, true));
        app.MapPost("/Nis/RemoveUserPolicy", (NisPolicy request) => Link(store, request, false));
    }

    private static PolicyRecord QuickPayPolicy(Store store, LoginQuickPayRequest request)
    {
        var policy = store.Policy(request.PolicyNumber);
        if (policy is null)
            return null;
        var matches = string.IsNullOrWhiteSpace(request.BusinessName)
            ? Same(policy.PolicyInfo.ContactInformation.LastName, request.LastName)
            : Same(policy.PolicyInfo.SubData?.BusinessName, request.BusinessName);
        return matches ? policy : null;
    }

    private static bool Same(string a, string b) => a is not null && string.Equals(a, b?.Trim(), StringComparison.OrdinalIgnoreCase);

    /// <summary>The link names the app that serves the user's first policy (by its rate manual).</summary>
    private static GetBelmeToLoginResponse BrandLogin(Store store, LoginBelmeToRequest request)
    {
        var user = store.User(request.UserName);
        if (user is null || user.Password != request.Password)
            return Fail<GetBelmeToLoginResponse>(AccountRoutes.WrongCredentials);
        var token = Guid.NewGuid().ToString("N");
        store.SignOnTokens[token] = user.UserName;
        var rateManual = store.Policy(user.PolicyNumbers.FirstOrDefault())?.PolicyInfo.CoreDetails.RateManual;
        return Ok(new GetBelmeToLoginResponse
        {
            JWToken = token, LoginUrl = $"{store.Sites["BelmeToLogin"]}?token={token}",
            ApplicationName = store.AppRollouts.FirstOrDefault(r => r.RateManual == rateManual && r.IsActive)?.AppName
        });
    }

    /// <summary>A token is good for one sign-on.</summary>
    private static User Redeem(Store store, string token) =>
        token is not null && store.SignOnTokens.Remove(token, out var userName) ? store.User(userName) : null;

    private static LoginResponse SignOn(Store store, SingleSignOnRequest request, HttpResponse http)
    {
        var user = Redeem(store, request.AccessToken);
        if (user is null)
            return Fail<LoginResponse>(BadToken);
        if (user.PolicyNumbers.Count == 0)
            return Fail<LoginResponse>(AccountRoutes.UserNotFound);
        http.Headers["UserToken"] = Guid.NewGuid().ToString("N");
        return Ok(new LoginResponse { LoginInfo = AccountRoutes.Account(user) });
    }

    /// <summary>Staff sign in as the insured of one policy: the insured's names and that policy, the staff's user name and employee number.</summary>
    private static LoginResponse AsInsured(Store store, SingleSignOnRequest request, HttpResponse http)
    {
        var staff = Redeem(store, request.AccessToken);
        if (staff is null)
            return Fail<LoginResponse>(BadToken);
        if (staff.EmployeeNumber == 0)
            return Fail<LoginResponse>("Only staff sign in as an insured.");
        var policy = store.Policy(request.InstanceId);
        if (policy is null)
            return Fail<LoginResponse>(PolicyRoutes.PolicyNotFound);
        var contact = policy.PolicyInfo.ContactInformation;
        http.Headers["UserToken"] = Guid.NewGuid().ToString("N");
        return Ok(new LoginResponse
        {
            LoginInfo = new AccountInfo
            {
                UserName = staff.UserName, EmployeeNumber = staff.EmployeeNumber, FirstName = contact.FirstName, LastName = contact.LastName,
                EmailAddress = contact.EmailAddress, PolicyNumbers = new() { policy.PolicyNumber }
            }
        });
    }

    private static GenericResponse Link(Store store, NisPolicy request, bool associate)
    {
        var user = store.User(request.UserId);
        var policy = store.Policy(request.PolicyNumber);
        if (user is null || policy is null)
            return GenericResponse.AsFailure(new[] { user is null ? "User not found." : PolicyRoutes.PolicyNotFound });
        if (associate == user.PolicyNumbers.Contains(policy.PolicyNumber))
            return GenericResponse.AsFailure(new[] { associate ? "The policy is already linked to the user." : "The policy is not linked to the user." });
        if (associate)
            user.PolicyNumbers.Add(policy.PolicyNumber);
        else
            user.PolicyNumbers.Remove(policy.PolicyNumber);
        return GenericResponse.AsSuccess();
    }
}
