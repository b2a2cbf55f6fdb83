/*
 * Completes sign-in for an authenticated principal. It reads the user id and email claims, fetches
 * the user's policy numbers through the login service, and stores an AuthenticatedUserModel in
 * session under "User". It then has the orchestrator load policy, billing and mortgage bill
 * structure data in that order, stopping at the first failure. When the "CompanyContactInfo"
 * feature is on, it caches a contact number, and it adds an access note to each default policy.
 * IsBusy and Messages are view-model state updated at each step.
 */
using System.Security.Claims;
using SyleVel.Extensions;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using Microsoft.Extensions.Logging;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;

/// <summary>
///     Represents a view model for handling login.
/// </summary>
public class HandleLoginViewModel : BaseViewModel, IHandleLoginViewModel
{
    private readonly StateManagerContainer _StateContainer;
    private readonly IPolicyApi _PolicyApi;
    private readonly INisService _HandleLoginService;
    private readonly IServiceOrchestrator _ServiceOrchestrator;
    private readonly ICompanyContactInfoService _CompanyContactInfoService;
    private readonly Microsoft.FeatureManagement.IFeatureManager _FeatureManager;
    /// <summary>
    /// Its IsMobile flag chooses both the note type and the wording of the access note written at
    /// the end of a login.
    /// </summary>
    private readonly SharedSettings SharedSettings;
    protected readonly ILogger<HandleLoginViewModel> logger;

    /// <summary>
    ///     Initializes a new instance of the <see cref="HandleLoginViewModel" /> class.
    /// </summary>
    /// <param name="state">The state.</param>
    /// <param name="handleLoginService"></param>
    /// <param name="serviceOrchestrator"></param>
    /// <param name="featureManager"></param>
    /// <param name="sharedSettings"></param>
    /// <param name="loggerFactory"></param>
    public HandleLoginViewModel(
        StateManagerContainer state, 
        IPolicyApi policyApi,
        INisService handleLoginService, 
        IServiceOrchestrator serviceOrchestrator,
        ICompanyContactInfoService companyContactInfoService,
        Microsoft.FeatureManagement.IFeatureManager featureManager,
        SharedSettings sharedSettings,
        ILoggerFactory loggerFactory)
    {
        _StateContainer = state;
        _PolicyApi = policyApi;
        _HandleLoginService = handleLoginService;
        _ServiceOrchestrator = serviceOrchestrator;
        _CompanyContactInfoService = companyContactInfoService;
        _FeatureManager = featureManager;
        SharedSettings = sharedSettings;
        logger = loggerFactory.CreateLogger<HandleLoginViewModel>();
    }

    /// <summary>
    ///     Handles the login asynchronously.
    /// </summary>
    /// <param name="principal">The principal.</param>
    /// <returns>
    ///     A task that represents the asynchronous operation. The task result contains a boolean value indicating whether
    ///     the login was successful.
    /// </returns>
    public async Task<bool> HandleLoginAsync(ClaimsPrincipal? principal)
    {
        IsBusy = true;

        // The null-conditional chain yields null when the principal, its claims or the
        // nameidentifier claim is missing, which the next check turns into a failed login.
        string? userId = principal?.Claims?.FirstOrDefault(c => c.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")?.Value;
        // The first claim of either name type wins; email may be null, and it fills both
        // EmailAddress and UserName.
        string? email = principal?.Claims?.FirstOrDefault(c => c.Type is "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name" or "name")
            ?.Value;

        if (userId == null)
        {
            // Messages is replaced here rather than appended to, so earlier messages are dropped
            // and only this error is shown.
            Messages = new(new List<string>
            {
                "An unexpected error has occured authenticating the user."
            });
            IsBusy = false;
            return false;
        }

        ListResponse<string> policyResponse = await _HandleLoginService.GetUserPoliciesAsync(userId);
        // Messages are appended before success is checked, so the service's messages reach the
        // view even when the login fails.
        Messages.AddRange(policyResponse.Messages);

        // A failed response and a response with zero policy numbers both end the login with false.
        if (policyResponse.Successful == false || !policyResponse.Items.Any())
        {
            logger.LogCritical("An unexpected error has occured loading user policy data. Messages {messages}; Errors {errors}", Messages, policyResponse.InternalErrors);

            IsBusy = false;

            return false;
        }

        // PolicyNumber is the first returned policy; a response with no items fails the login above.
        AuthenticatedUserModel authenticatedUserModel = new()
        {
            Claims = UserClaim.Insured,
            EmailAddress = email,
            UserName = email,
            UserId = userId,
            PolicyNumbers = new(policyResponse.Items),
            PolicyNumber = policyResponse.Items.First(),
        };


        // The user model is written to session before any orchestrator load runs.
        await _StateContainer.Session.SetAsync("User", authenticatedUserModel);

        GenericResponse policyStatus = await _ServiceOrchestrator.PopulatePolicyData();

        // IsBusy follows each step's result, so it stays true while loading continues; the failure
        // branch below also clears it.
        IsBusy = policyStatus.Successful;

        Messages.AddRange(policyStatus.Messages);

        if (policyStatus.Successful == false)
        {
            logger.LogCritical("An unexpected error has occured loading policy data. Messages {messages}; Errors {errors}", Messages, policyStatus.InternalErrors);

            IsBusy = false;

            return false;
        }

        // Billing data loads only after policy data has loaded successfully.
        GenericResponse billingStatus = await _ServiceOrchestrator.PopulateBillingData();

        IsBusy = billingStatus.Successful;

        Messages.AddRange(billingStatus.Messages);

        if (billingStatus.Successful == false)
        {
            logger.LogCritical("An unexpected error has occured loading billing data. Messages {messages}; Errors {errors}", Messages, billingStatus.InternalErrors);

            IsBusy = false;

            return false;
        }

        // Mortgage bill structures load last of the three, after billing succeeds.
        GenericResponse mortgageBillStructureStatus = await _ServiceOrchestrator.PopulateMortgageBillStructures();

        IsBusy = mortgageBillStructureStatus.Successful;

        Messages.AddRange(mortgageBillStructureStatus.Messages);

        if (mortgageBillStructureStatus.Successful == false)
        {
            logger.LogCritical("An unexpected error has occured loading mortgage billing data. Messages {messages}; Errors {errors}", Messages, mortgageBillStructureStatus.InternalErrors);

            IsBusy = false;

            return false;
        }

        // The default policy's RateManual is the key for the contact number lookup below.
        IPolicy policy = await _ServiceOrchestrator.GetDefaultPolicyAsync();

        if (await _FeatureManager.IsEnabledAsync("CompanyContactInfo"))
        {
            ValueResponse<string> contactInfoStatus = await _CompanyContactInfoService.Get(policy.RateManual);
            // A number is stored only when the lookup succeeds with a non-empty value, so
            // otherwise the session key is not written.
            if (contactInfoStatus.Successful && !string.IsNullOrEmpty(contactInfoStatus.Value))
            {
                await _StateContainer.Session.SetAsync("CompanyContactNumber", contactInfoStatus.Value);
            }
        }

        // One note is added for each default policy id, and the calls run concurrently under
        // Task.WhenAll. With IsMobile true, NoteType is "Mobile" and the text reads "Username :
        // {email} accessed the mobile app on" the local time from DateTime.Now; with it false,
        // they are "Web" and "self service portal".
        await Task.WhenAll(
            (await _ServiceOrchestrator.GetDefaultPolicyIds())
            .Select(async policyId =>
                await _PolicyApi.AddPolicyNoteAsync(
                    new AddPolicyNoteRequest
                    {
                        NoteType = SharedSettings.IsMobile ? "Mobile" : "Web",
                        Note = $"Username : {email} accessed the {(SharedSettings.IsMobile ? "mobile app" : "self service portal")} on {DateTime.Now}",
                        PolicyID = policyId
                    })
            )
        );

        // This is reached only after all three load steps succeed. IsBusy is left as the billing
        // and mortgage steps set it, which is true on this path.
        return true;
    }
}
