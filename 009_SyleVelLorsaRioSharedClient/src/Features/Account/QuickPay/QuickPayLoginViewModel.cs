/*
 * Drives the quick-pay and quick-docs login flows on top of QuickPayLoginRequestModel. Initialize
 * hooks the model's PropertyChanged so that a ten-character policy number triggers a policy-type
 * lookup, and Dispose must unhook it. LoginAsync and LoginDocsAsync sign in through the login
 * service, then resolve an IServiceOrchestrator to enforce app routing. They then load policy,
 * billing and mortgage bill data in that order, stopping at the first failed step. IsBusy doubles
 * as the result: it stays true only when every step succeeded, and any failure after sign-in ends
 * with a logout.
 */
#region Using Directives
using System.Collections.ObjectModel;
using System.ComponentModel;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;

using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Details;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using SyleVel.Extensions;
#endregion

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.QuickPay;

public class QuickPayLoginViewModel : BaseViewModel, IQuickPayLoginViewModel
{
    #region Properties
    /// <summary>
    /// Replacing RequestModel after Initialize leaves the change handler attached to the old
    /// instance, so the policy-type lookup would no longer fire for the new one.
    /// </summary>
    public QuickPayLoginRequestModel RequestModel { get; set; } = new QuickPayLoginRequestModel();
    /// <summary>
    /// Starts empty and is replaced only when routing reports no valid rate manual, taking the
    /// AppNamePlatformUrls from that response.
    /// </summary>
    public ObservableCollection<AppPlatformUrl> RelatedApps { get; set; } = new ObservableCollection<AppPlatformUrl>();

    protected readonly ILoginService _loginService;
    protected readonly IPolicyTypeService _policyTypeService;
    protected readonly StateManagerContainer _stateManagerContainer;
    protected readonly IServiceProvider _serviceProvider;
    protected readonly IFeatureManager _featureManager;
    protected readonly IPolicyDetailsService _policyDetailsService;
    protected readonly IAccountLookupService _accountLookupService;
    #endregion

    #region ctor
    public QuickPayLoginViewModel(StateManagerContainer stateManagerContainer,
                                  ILoginService loginService,
                                  IServiceProvider serviceProvider,
                                  IPolicyTypeService policyTypeService,
                                  IFeatureManager featureManager,
                                  IPolicyDetailsService policyDetailsService,
                                  IAccountLookupService accountLookupService)
    {
        _stateManagerContainer = stateManagerContainer;
        _loginService = loginService;
        _serviceProvider = serviceProvider;
        _policyTypeService = policyTypeService;
        _featureManager = featureManager;
        _policyDetailsService = policyDetailsService;
        _accountLookupService = accountLookupService;
    }
    #endregion
    /// <summary>
    /// Set only by LoginDocsAsync and never reset within this class, so once true they stay true
    /// for the life of the instance.
    /// </summary>
    public bool IsHOSite { get; set; } = false;
    public bool NeedsToRegister { get; set; } = false;
    #region IInitializable Methods
    public void Initialize()
    {
        RequestModel.PropertyChanged += RequestModel_PropertyChanged;
    }

    public void Dispose()
    {
        RequestModel.PropertyChanged -= RequestModel_PropertyChanged;
    }
    #endregion

    #region Methods
    private async void RequestModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(RequestModel.PolicyNumber):
                // Only a length of exactly ten, the model's MinLength, fires the lookup; shorter
                // or longer numbers are ignored. A failed lookup replaces Messages with the
                // service's messages and leaves PolicyType as it was.
                if (RequestModel.PolicyNumber.Length == 10)
                {
                    var policyTypeResponse = await _policyTypeService.GetPolicyTypeAsync(RequestModel.PolicyNumber);
                    if (policyTypeResponse.Successful)
                        RequestModel.PolicyType = policyTypeResponse.Value.PolicyType;
                    else
                        Messages = new ObservableCollection<string>(policyTypeResponse.Messages);
                }
                break;
        }
    }

    public async Task<bool> LoginAsync(string appName = "")
    {
        // Re-entry guard: a call made while a login is running, or after a successful one (which
        // leaves IsBusy true), returns false without doing anything.
        if (IsBusy)
            return false;

        IsBusy = true;
        Messages.Clear();

        IServiceOrchestrator? serviceOrchestrator = null;

        var result = await _loginService.LoginQuickPayAsync(RequestModel);
        // From here on, IsBusy carries the outcome of the latest step. A failed sign-in leaves
        // serviceOrchestrator null, so the final block skips logout because nothing was signed in.
        IsBusy = result.Successful;
        Messages = new ObservableCollection<string>(result.Messages);

        if (result.Successful)
        {
            // Resolved only after sign-in succeeds; its non-null value is what later tells the
            // final block that a logout is due.
            serviceOrchestrator = _serviceProvider.GetRequiredService<IServiceOrchestrator>();
            var policyRoutingResponse = await serviceOrchestrator.EnforcePolicyRoutingAsync(appName);
            // A null Value makes the comparison null rather than false, so the routing gate is
            // skipped. The gate applies only when the response says HasValidRateManual is false
            // and the RateManualRouting feature is on.
            if (policyRoutingResponse.Value?.HasValidRateManual == false && await _featureManager.IsEnabledAsync("RateManualRouting"))
            {
                RelatedApps = new ObservableCollection<AppPlatformUrl>(policyRoutingResponse.Value.AppNamePlatformUrls);
                var altBrandName = GetAltBrandNameForThisApp(RelatedApps, appName);
                // A non-empty alternate brand name lets login continue with a warning. An empty
                // one ends it with UnsupportedPolicy when no related apps came back and WrongApp
                // otherwise, and the session is logged out.
                if (!string.IsNullOrEmpty(altBrandName))
                    Messages.Add(SharedStrings.Get("Warning:AlternateAppName") + altBrandName);
                else
                {
                    IsBusy = false;
                    Messages.Clear();
                    if (RelatedApps.Count == 0)
                        Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                    else
                        Messages.Add(SharedStrings.Get("Error:WrongApp"));
                    await serviceOrchestrator.LogoutAsync();
                    return IsBusy;
                }
            }
            // Policy, billing and mortgage bill data load strictly in sequence, each only if the
            // one before succeeded. Messages from every step are appended, and IsBusy ends as the
            // success of the last step that ran.
            var policyDataResult = await serviceOrchestrator.PopulatePolicyData();
            IsBusy = policyDataResult.Successful;
            Messages.AddRange(policyDataResult.Messages);
            if (policyDataResult.Successful)
            {
                var billingDataResult = await serviceOrchestrator.PopulateBillingData();
                IsBusy = billingDataResult.Successful;
                Messages.AddRange(billingDataResult.Messages);

                if (billingDataResult.Successful)
                {
                    var mortgageBillDataResult = await serviceOrchestrator.PopulateMortgageBillStructures();
                    IsBusy = mortgageBillDataResult.Successful;
                    Messages.AddRange(mortgageBillDataResult.Messages);

                    if (mortgageBillDataResult.Successful)
                    {
                        var policy = await serviceOrchestrator.GetDefaultPolicyAsync();

                        // LoginFilter is evaluated with the default policy as feature context.
                        // When it is enabled for that policy, the login is refused and the session
                        // logged out even though all data loaded.
                        if (await _featureManager.IsEnabledAsync("LoginFilter", policy))
                        {
                            IsBusy = false;

                            Messages.Clear();
                            Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                            await serviceOrchestrator.LogoutAsync();

                            return IsBusy;
                        }
                    }
                }
            }
        }

        // Reached when a data step failed after sign-in: IsBusy is false and the orchestrator
        // exists, so the session opened above is closed before returning false.
        if (!IsBusy && serviceOrchestrator != null)
        {
            await serviceOrchestrator.LogoutAsync();
        }

        return IsBusy;
    }

    public async Task<bool> LoginDocsAsync(string appName = "")
    {
        if (IsBusy)
            return false;

        IsBusy = true;
        Messages.Clear();

        IServiceOrchestrator? serviceOrchestrator = null;
        
        // Quick-docs first looks up shallow policy details. A successful lookup whose SiteName is
        // exactly "HO" (case-sensitive) takes a branch that never signs in.
        ValueResponse<IPolicy> shallowPolicyResponse = await _policyDetailsService.GetShallowPolicyDetailsAsync(RequestModel.PolicyNumber);
        if (shallowPolicyResponse.Successful && shallowPolicyResponse.Value.SiteName.Equals("HO"))
        {
            IsHOSite = true;
            // Only a case-insensitive last-name match goes on to the username check; a mismatch
            // leaves NeedsToRegister untouched and Messages empty.
            if (shallowPolicyResponse.Value.ContactInformation.LastName.Equals(RequestModel.LastName, StringComparison.InvariantCultureIgnoreCase))
            {
                // An existing non-empty username leaves the flags as they are, while a failed
                // lookup or an empty name sets NeedsToRegister.
                var hasUsernameResponse = await _accountLookupService.GetUserNameByPolicyNumberAsync(RequestModel.PolicyNumber);
                if (hasUsernameResponse.Successful && !string.IsNullOrEmpty(hasUsernameResponse.Value)){}
                else
                    NeedsToRegister = true;
            }
            // The HO branch always returns false with no orchestrator, so no logout follows, and
            // its outcome shows only through IsHOSite and NeedsToRegister.
            IsBusy = false;
        }
        else
        {
            // Any other site, or a failed shallow lookup, follows the same sign-in, routing,
            // data-loading and LoginFilter sequence as LoginAsync, using the quick-docs login
            // call.
            var result = await _loginService.LoginQuickDocsAsync(RequestModel);
            IsBusy = result.Successful;
            Messages = new ObservableCollection<string>(result.Messages);

            if (result.Successful)
            {
                serviceOrchestrator = _serviceProvider.GetRequiredService<IServiceOrchestrator>();
                var policyRoutingResponse = await serviceOrchestrator.EnforcePolicyRoutingAsync(appName);
                if (policyRoutingResponse.Value?.HasValidRateManual == false && await _featureManager.IsEnabledAsync("RateManualRouting"))
                {
                    RelatedApps = new ObservableCollection<AppPlatformUrl>(policyRoutingResponse.Value.AppNamePlatformUrls);
                    var altBrandName = GetAltBrandNameForThisApp(RelatedApps, appName);
                    if (!string.IsNullOrEmpty(altBrandName))
                        Messages.Add(SharedStrings.Get("Warning:AlternateAppName") + altBrandName);
                    else
                    {
                        IsBusy = false;
                        Messages.Clear();
                        if (RelatedApps.Count == 0)
                            Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                        else
                            Messages.Add(SharedStrings.Get("Error:WrongApp"));
                        await serviceOrchestrator.LogoutAsync();
                        return IsBusy;
                    }
                }
                var policyDataResult = await serviceOrchestrator.PopulatePolicyData();
                IsBusy = policyDataResult.Successful;
                Messages.AddRange(policyDataResult.Messages);
                if (policyDataResult.Successful)
                {
                    var billingDataResult = await serviceOrchestrator.PopulateBillingData();
                    IsBusy = billingDataResult.Successful;
                    Messages.AddRange(billingDataResult.Messages);

                    if (billingDataResult.Successful)
                    {
                        var mortgageBillDataResult = await serviceOrchestrator.PopulateMortgageBillStructures();
                        IsBusy = mortgageBillDataResult.Successful;
                        Messages.AddRange(mortgageBillDataResult.Messages);

                        if (mortgageBillDataResult.Successful)
                        {
                            var policy = await serviceOrchestrator.GetDefaultPolicyAsync();

                            if (await _featureManager.IsEnabledAsync("LoginFilter", policy))
                            {
                                IsBusy = false;

                                Messages.Clear();
                                Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                                await serviceOrchestrator.LogoutAsync();

                                return IsBusy;
                            }
                        }
                    }
                }
            }
        }

        if (!IsBusy && serviceOrchestrator != null)
        {
            await serviceOrchestrator.LogoutAsync();
        }

        return IsBusy;
    }
    #endregion
}
