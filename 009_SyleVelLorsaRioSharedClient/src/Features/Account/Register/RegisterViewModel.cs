/*
 * Backs the registration flow: Initialize subscribes to the request model so that a ten-character
 * policy number fetches its policy type and rate manual, and Dispose removes that handler.
 * ValidateRegistrationInfoAsync and RegisterUserAsync share a rate-manual gate that runs only when
 * an app name is given and the RateManualRouting feature is on. The gate stops the call unless the
 * policy has a valid rate manual or an allowed alternate brand. Past the gate, each method hands
 * RequestModel to the register service and replaces Messages with its reply.
 */
#region Using Directives
using System.Collections.ObjectModel;
using System.ComponentModel;

using Microsoft.FeatureManagement;

using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using SyleVel.LorsaRio.Shared.Client.Core;
#endregion

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Register
{
    public class RegisterViewModel : BaseViewModel, IRegisterViewModel
    {
        #region Properties
        public RegisterRequestModel RequestModel { get; set; } = new RegisterRequestModel();
        protected readonly IRegisterService _registerService;
        protected readonly IPolicyTypeService _policyTypeService;
        protected readonly IApplicationUtilityService _appUtilityService;
        protected readonly IFeatureManager _featureManager;
        /// <summary>
        /// Public field that stays null until a rate-manual check reports no valid rate manual.
        /// </summary>
        public ObservableCollection<AppPlatformUrl> RelatedApps;
        #endregion

        #region ctor
        public RegisterViewModel(IRegisterService registerService,
                                 IPolicyTypeService policyTypeService,
                                 IApplicationUtilityService appUtilityService,
                                 IFeatureManager featureManager)
        {
            _registerService = registerService;
            _policyTypeService = policyTypeService;
            _appUtilityService = appUtilityService;
            _featureManager = featureManager;
        }
        #endregion

        /// <summary>
        /// Rate manual from the last successful policy-type lookup; null until one succeeds.
        /// </summary>
        public int? PolicyRateManual { get; set; }

        #region IInitializable Methods
        public void Initialize()
        {
            RequestModel.PropertyChanged += RequestModel_PropertyChanged;
        }

        public void Dispose()
        {
            // This allows us to release the handler from any listeners here
            RequestModel.PropertyChanged -= RequestModel_PropertyChanged;
        }
        #endregion

        #region Methods
        private async void RequestModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(RequestModel.PolicyNumber):
                    // Same ten-character trigger as the quick-pay flow. A failed lookup replaces
                    // Messages and keeps the previous PolicyType and PolicyRateManual.
                    if (RequestModel.PolicyNumber.Length == 10)
                    {
                        var policyTypeResponse = await _policyTypeService.GetPolicyTypeAsync(RequestModel.PolicyNumber);
                        if (policyTypeResponse.Successful)
                        {
                            RequestModel.PolicyType = policyTypeResponse.Value.PolicyType;
                            PolicyRateManual = policyTypeResponse.Value.RateManual;
                        }
                        else
                            Messages = new ObservableCollection<string>(policyTypeResponse.Messages);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true only when the service check succeeds; every early exit from the gate
        /// returns false.
        /// </summary>
        public async Task<bool> ValidateRegistrationInfoAsync(string appName = "", bool allowAlternateBrand = false)
        {
            if (IsBusy)
                return false;

            IsBusy = true;
            
            // The gate is skipped for an empty appName or when RateManualRouting is off. It is
            // also skipped when the check fails or returns no Value.
            if (!string.IsNullOrEmpty(appName) && await _featureManager.IsEnabledAsync("RateManualRouting"))
            {
                var hasValidRateManualResponse = await _appUtilityService.HasValidRateManual(appName, RequestModel.PolicyNumber);

                if (hasValidRateManualResponse.Successful && hasValidRateManualResponse.Value?.HasValidRateManual == false)
                {
                    IsBusy = false;
                    RelatedApps = new ObservableCollection<AppPlatformUrl>(hasValidRateManualResponse.Value.AppNamePlatformUrls);
                    // No related apps means the policy is unsupported, so Messages is reset to
                    // that single error and false is returned.
                    if (RelatedApps.Count == 0)
                    {
                        Messages.Clear();
                        Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                        return IsBusy;
                    }
                    var altBrandName = AltBrandAllowed(RelatedApps, appName);
                    // Returns false without adding a message unless the caller allows an alternate
                    // brand and AltBrandAllowed found one. For example, appName "Other" always
                    // stops here because AltBrandAllowed returns an empty string for it.
                    if (!(allowAlternateBrand && !string.IsNullOrEmpty(altBrandName)))
                        return IsBusy;
                    // Let registration proceed
                    Messages.Add(SharedStrings.Get("Warning:AlternateAppName") + altBrandName);
                }
            }
            var result = await _registerService.ValidateRegistrationInfoAsync(RequestModel);
            // The result is true only when the service call succeeded; IsBusy is cleared either way.
            IsBusy = false;

            Messages = new ObservableCollection<string>(result.Messages);

            return result.Successful;
        }

        public async Task<bool> RegisterUserAsync(string appName = "", bool allowAlternateBrand = false)
        {
            if (IsBusy)
                return false;

            IsBusy = true;
           
            // Same gate as ValidateRegistrationInfoAsync with the same outcomes, so a change to
            // one must be made to the other to keep them in step.
            if (!string.IsNullOrEmpty(appName) && await _featureManager.IsEnabledAsync("RateManualRouting"))
            {
                var hasValidRateManualResponse = await _appUtilityService.HasValidRateManual(appName, RequestModel.PolicyNumber);

                if (hasValidRateManualResponse.Successful && hasValidRateManualResponse.Value?.HasValidRateManual == false)
                {
                    IsBusy = false;
                    RelatedApps = new ObservableCollection<AppPlatformUrl>(hasValidRateManualResponse.Value.AppNamePlatformUrls);
                    if (RelatedApps.Count == 0)
                    {
                        Messages.Clear();
                        Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                        return IsBusy;
                    }
                    var altBrandName = AltBrandAllowed(RelatedApps, appName);
                    if (!(allowAlternateBrand && !string.IsNullOrEmpty(altBrandName)))
                        return IsBusy;
                    // Let registration proceed
                    Messages.Add(SharedStrings.Get("Warning:AlternateAppName") + altBrandName);
                }
            }
            var result = await _registerService.RegisterUserAsync(RequestModel);
            // Unlike validation, IsBusy is set to the service result and returned. A successful
            // registration therefore leaves IsBusy true, and later calls on this instance stop at
            // the guard.
            IsBusy = result.Successful;

            Messages = new ObservableCollection<string>(result.Messages);

            return IsBusy;
        }
        /// <summary>
        /// Returns the alternate brand name only for the JALTARIX app paired with Custom360,
        /// compared case-insensitively; every other pairing yields an empty string.
        /// </summary>
        private string AltBrandAllowed(ObservableCollection<AppPlatformUrl> relatedApps, string appName = "")
        {
            // Example: appName "jaltarix" with an alternate name of "CUSTOM360" returns
            // "CUSTOM360". Appname "JALTARIX" with any other name, or any other appName, returns
            // an empty string.
            var altBrandName = GetAltBrandNameForThisApp(relatedApps, appName);
            var isC360 = string.Equals(altBrandName, "Custom360", StringComparison.OrdinalIgnoreCase);
            if (string.Equals(appName, "JALTARIX", StringComparison.OrdinalIgnoreCase) && isC360)
                return altBrandName;
            return string.Empty;
        }
        #endregion
    }
}
