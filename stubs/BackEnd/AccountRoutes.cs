// Back-end stand-in for the app's REST API: the account routes (IAccountApi,
// IAuthorizedAccountApi): sign-in, registration, forgot user id / password, account lookups.
using System;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Registration;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class AccountRoutes
{
    public const string WrongCredentials = "The User ID or Password you entered is incorrect.";
    public const string NoMatch = "The information you entered does not match our records.";
    public const string UserNotFound = "We could not find a User ID for that policy.";

    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/Account/Login", (LoginRequest request, HttpResponse http) => Login(store, request, http));
        app.MapPost("/Account/ValidateRegistrationInfo", (RegistrationRequest request) =>
            CheckIdentity(store, request.PolicyNumber, request.LastName, request.DOB, request.BusinessName, request.ZipCode, out _) is { } error
                ? Fail<RegistrationResponse>(error) : Ok(new RegistrationResponse()));
        app.MapPost("/Account/Register", (RegistrationRequest request) => Register(store, request));
        app.MapPost("/Account/ResetPassword", (ResetPasswordRequest request) => ResetPassword(store, request));
        app.MapGet("/Account/HasMultipleAccounts", (string policyNumber) => store.UsersOf(policyNumber).Count > 1);
        app.MapGet("/Account/GetAccountInfo", (string policyNumber) =>
            store.UsersOf(policyNumber).FirstOrDefault() is { } user ? Results.Text(user.UserName) : Results.NotFound());
        app.MapGet("/Account/GetPolicyType", (string policyNumber) => PolicyType(store, policyNumber));
        app.MapGet("/Account/GetPolicyProductDetails", (string policyNumber) => PolicyType(store, policyNumber));
        // The remembered password is kept encoded on the phone: a reversible encoding stands in.
        app.MapGet("/AuthorizedAccount/EncryptPassword", (string rawPassword) =>
            Results.Text(Convert.ToBase64String(Encoding.UTF8.GetBytes(rawPassword ?? ""))));
        app.MapGet("/Account/DecryptPassword", (string encodedPassword) =>
            Results.Text(Encoding.UTF8.GetString(Convert.FromBase64String(encodedPassword ?? ""))));
    }

    /// <summary>A wrong user id or password is a 200 with Successful false, as LoginService reads it.</summary>
    private static LoginResponse Login(Store store, LoginRequest request, HttpResponse http)
    {
        var user = store.User(request.UserName);
        if (user is null || user.Password != request.Password)
            return Fail<LoginResponse>(WrongCredentials);
        http.Headers["UserToken"] = Guid.NewGuid().ToString("N");
        return Ok(new LoginResponse { LoginInfo = Account(user) });
    }

    private static RegistrationResponse Register(Store store, RegistrationRequest request)
    {
        if (CheckIdentity(store, request.PolicyNumber, request.LastName, request.DOB, request.BusinessName, request.ZipCode, out var policy) is { } error)
            return Fail<RegistrationResponse>(error);
        if (string.IsNullOrWhiteSpace(request.UserName) || string.IsNullOrWhiteSpace(request.Password))
            return Fail<RegistrationResponse>("A User ID and a Password are required.");
        if (store.User(request.UserName) is not null)
            return Fail<RegistrationResponse>("Username already exists.");
        var contact = policy.PolicyInfo.ContactInformation;
        var user = new User
        {
            UserName = request.UserName.Trim(), Password = request.Password, EmailAddress = contact.EmailAddress,
            FirstName = contact.FirstName, LastName = contact.LastName, Phone = contact.PhoneNumbers?.FirstOrDefault()?.Number,
            PolicyNumbers = { policy.PolicyNumber }
        };
        store.Users.Add(user);
        return Ok(new RegistrationResponse { RegistrationInfo = new RegistrationInfo { AccountInfo = Account(user) } });
    }

    /// <summary>
    /// Forgot password (and change password): the identity must match the policy, then the named
    /// user (or the policy's only user) gets the new password.
    /// </summary>
    private static ResetPasswordResponse ResetPassword(Store store, ResetPasswordRequest request)
    {
        if (CheckIdentity(store, request.PolicyNumber, request.LastName, request.DOB, request.BusinessName, request.ZipCode, out var policy) is { } error)
            return Fail<ResetPasswordResponse>(error);
        var users = store.UsersOf(policy.PolicyNumber);
        var user = string.IsNullOrWhiteSpace(request.UserName) ? (users.Count == 1 ? users[0] : null)
            : users.FirstOrDefault(u => string.Equals(u.UserName, request.UserName.Trim(), StringComparison.OrdinalIgnoreCase));
        if (user is null)
            return Fail<ResetPasswordResponse>(UserNotFound);
        if (string.IsNullOrWhiteSpace(request.NewPassword))
            return Fail<ResetPasswordResponse>("A new Password is required.");
        user.Password = request.NewPassword;
        return Ok(new ResetPasswordResponse());
    }

    private static string CheckIdentity(Store store, string policyNumber, string lastName, string dob, string businessName, string zipCode, out PolicyRecord policy)
    {
        policy = store.Policy(policyNumber);
        return policy is null || !Store.Matches(policy, lastName, dob, businessName, zipCode) ? NoMatch : null;
    }

    private static PolicyTypeResponse PolicyType(Store store, string policyNumber)
    {
        var policy = store.Policy(policyNumber);
        if (policy is null)
            return Fail<PolicyTypeResponse>("Policy not found.");
        var core = policy.PolicyInfo.CoreDetails;
        return Ok(new PolicyTypeResponse { PolicyType = policy.PolicyType, PlanCode = core.PlanCode, SubProduct = core.SubProduct, RateManual = core.RateManual ?? 0 });
    }

    internal static AccountInfo Account(User user) => new()
    {
        UserName = user.UserName, EmailAddress = user.EmailAddress, FirstName = user.FirstName, LastName = user.LastName,
        EmployeeNumber = user.EmployeeNumber, PolicyNumbers = user.PolicyNumbers.ToList()
    };
}
