/*
 * Drives the credential login screen: InitializeAsync prefills the user name from a remembered
 * entry in local storage. LoginAsync runs the login, then a fixed chain of orchestrator steps:
 * policy routing, policy data, billing data, mortgage bill structures and feature checks on the
 * default policy. Each step runs only if the one before it succeeded. IsBusy carries the running
 * outcome and becomes the return value. If login succeeded but a later step fails or the policy is
 * rejected, the orchestrator's LogoutAsync is called.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using SyleVel.Extensions;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public partial class LoginViewModel : BaseViewModel, ILoginViewModel
{
    protected readonly ILoginService _loginService;
    protected readonly StateManagerContainer _stateManagerContainer;
    protected readonly IServiceProvider _serviceProvider;
    protected readonly IFeatureManager _featureManager;
    protected readonly IPolicyTypeService _policyTypeService;
    protected readonly IApplicationUtilityService _appUtilityService;

    /// <summary>
    /// Form data sent as is by LoginAsync; InitializeAsync may set RememberMe and UserName before
    /// the user edits it.
    /// </summary>
    public LoginRequestModel RequestModel { get; set; } = new LoginRequestModel();

    /// <summary>
    /// Filled only when policy routing reports no valid rate manual; GetAltBrandNameForThisApp
    /// reads it together with the app name.
    /// </summary>
    public ObservableCollection<AppPlatformUrl> RelatedApps { get; set; } = new();

    public LoginViewModel(StateManagerContainer stateManagerContainer, ILoginService loginService, IServiceProvider serviceProvider,
                          IFeatureManager featureManager, IPolicyTypeService policyTypeService, IApplicationUtilityService appUtilityService)
    {
        _stateManagerContainer = stateManagerContainer;
        _loginService = loginService;
        _serviceProvider = serviceProvider;
        _featureManager = featureManager;
        _policyTypeService = policyTypeService;
        _appUtilityService = appUtilityService;
    }

    public async Task InitializeAsync()
    {
        var rememberMeModel = await _stateManagerContainer.Local.GetAsync<RememberMeModel>("RememberMe");
        // A missing entry leaves the form empty. An entry whose LastLogin was 31 days ago is
        // deleted, since that date plus 30 days is still in the past. An entry from 29 days ago
        // lands a day ahead, so its user name is prefilled with RememberMe set.
        if (rememberMeModel is not null)
        {
            //30 day window before cached username expires
            if (rememberMeModel.LastLogin.AddDays(30) < DateTime.Now)
                await _stateManagerContainer.Local.DeleteAsync("RememberMe");
            else
            {
                RequestModel.RememberMe = true;
                RequestModel.UserName = rememberMeModel.UserName;
            }
        }
    }

    public async Task<bool> LoginAsync(string appName = "")
    {
        // A call made while another is running returns false without touching messages or calling
        // the service.
        if (IsBusy) return false;

        IsBusy = true;
        Messages.Clear();
        IServiceOrchestrator? serviceOrchestrator = null;

        var response = await _loginService.LoginUserAsync(RequestModel);

        // From here IsBusy is the outcome flag: each stage overwrites it with its own Successful
        // value, so a false at any stage stops the later stages and is returned.
        IsBusy = response.Successful;
        // The login reply's messages replace the collection; later stages append to it.
        Messages = new ObservableCollection<string>(response.Messages);

        if (response.Successful)
        {
            // Remember-me is saved or cleared only after a successful login, with the current time
            // as LastLogin for the 30-day check.
            if (RequestModel.RememberMe)
            {
                await _stateManagerContainer.Local.SetAsync("RememberMe", new RememberMeModel
                {
                    LastLogin = DateTime.Now,
                    UserName = RequestModel.UserName
                });
            }
            else
            {
                await _stateManagerContainer.Local.DeleteAsync("RememberMe");
            }

            // Resolved only after login succeeds; while it stays null the final logout does not
            // run, so a failed login is not followed by a logout.
            serviceOrchestrator = _serviceProvider.GetRequiredService<IServiceOrchestrator>();
            var policyRoutingResponse = await serviceOrchestrator.EnforcePolicyRoutingAsync(appName);

            // Value?.HasValidRateManual == false evaluates to false when Value is null, so a reply
            // without a value skips this check and login continues.
            if (policyRoutingResponse.Value?.HasValidRateManual == false && await _featureManager.IsEnabledAsync("RateManualRouting"))
            {
                RelatedApps = new ObservableCollection<AppPlatformUrl>(policyRoutingResponse.Value.AppNamePlatformUrls);

                var altBrandName = GetAltBrandNameForThisApp(RelatedApps, appName);

                // With an alternate name the user gets a warning and login goes on; without one
                // the policy is rejected and the session is logged out.
                if (!string.IsNullOrEmpty(altBrandName))
                    Messages.Add(SharedStrings.Get("Warning:AlternateAppName") + altBrandName);

                else
                {
                    IsBusy = false;
                    Messages.Clear();
                    Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                    await serviceOrchestrator.LogoutAsync();
                    // IsBusy is false here, so this returns false.
                    return IsBusy;
                }
            }

            var policyResponse = await serviceOrchestrator.PopulatePolicyData();

            IsBusy = policyResponse.Successful;
            Messages.AddRange(policyResponse.Messages);

            if (policyResponse.Successful)
            {
                var billResponse = await serviceOrchestrator.PopulateBillingData();

                IsBusy = billResponse.Successful;
                Messages.AddRange(billResponse.Messages);

                if (billResponse.Successful)
                {
                    var billStructureResponse = await serviceOrchestrator.PopulateMortgageBillStructures();

                    IsBusy = billStructureResponse.Successful;
                    Messages.AddRange(billStructureResponse.Messages);

                    if (billStructureResponse.Successful)
                    {
                        var defaultPolicy = await serviceOrchestrator.GetDefaultPolicyAsync();

                        // LoginFilter is evaluated with the default policy as its context; when it
                        // is on for that policy, the login is rejected and logged out.
                        if (await _featureManager.IsEnabledAsync("LoginFilter", defaultPolicy))
                        {
                            IsBusy = false;
                            Messages.Clear();
                            Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                            await serviceOrchestrator.LogoutAsync();
                            return IsBusy;
                        }

                        if (await _featureManager.IsEnabledAsync("CompanyContactInfo"))
                        {
                            var companyContactInfoService = _serviceProvider.GetRequiredService<ICompanyContactInfoService>();
                            // The number is looked up by the default policy's rate manual and
                            // stored only on a successful, non-empty result; a failed lookup
                            // leaves IsBusy true and the login still succeeds.
                            var companyContactResponse = await companyContactInfoService.Get(defaultPolicy.RateManual);
                            if (companyContactResponse.Successful && !string.IsNullOrEmpty(companyContactResponse.Value))
                            {
                                await _stateManagerContainer.Session.SetAsync("CompanyContactNumber", companyContactResponse.Value);
                            }
                        }
                    }
                }
            }
        }

        // Reached with IsBusy false only when login succeeded but a later data stage failed; the
        // rejection paths above log out themselves and return first.
        if (!IsBusy && serviceOrchestrator is not null)
            await serviceOrchestrator.LogoutAsync();

        return IsBusy;
    }
}

/// <summary>
/// Saved in local storage under "RememberMe"; UserName prefills the form and LastLogin starts the
/// 30-day window.
/// </summary>
public class RememberMeModel
{
    public DateTime LastLogin { get; set; }
    public string UserName { get; set; }
}
