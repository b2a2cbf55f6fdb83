/*
 * Drives the password-reset screen through a ResetPasswordRequestModel. Initialize subscribes to
 * the model's property changes so that entering a 10-character policy number looks up and sets its
 * policy type, and Dispose removes that handler. The reset, the multiple-account check and the
 * failure-reason lookup each check IsBusy to reject overlapping calls, call a service, and turn
 * its response into Messages and a boolean result. When the RateManualRouting feature flag is on
 * and an app name is given, the reset first asks whether that app supports the policy and can stop
 * with a list of related apps.
 */
using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using Microsoft.FeatureManagement;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword
{
    public class ResetPasswordViewModel : BaseViewModel, IResetPasswordViewModel
    {
        protected readonly IResetPasswordService _resetPasswordService;
        protected readonly IPolicyTypeService _policyTypeService;
        protected readonly IApplicationUtilityService _appUtilityService;
        protected readonly IFeatureManager _featureManager;
        public ResetPasswordRequestModel RequestModel { get; set; } = new ResetPasswordRequestModel();
        /// <summary>
        /// Set only when the rate-manual check finds no valid rate manual for the app, and stays
        /// null otherwise.
        /// </summary>
        public ObservableCollection<AppPlatformUrl> RelatedApps;

        public ResetPasswordViewModel(
            IResetPasswordService ResetPasswordService,
            IPolicyTypeService policyTypeService,
            IApplicationUtilityService appUtilityService,
            IFeatureManager featureManager
            )
            : base()
        {  
            _resetPasswordService = ResetPasswordService;
            _policyTypeService = policyTypeService;
            _appUtilityService = appUtilityService;
            _featureManager = featureManager;
        }

        public void Initialize()
        {
            // Must be called before the policy number is entered, or the policy type is never
            // looked up. Each call adds another subscription, which Dispose removes only once.
            RequestModel.PropertyChanged += RequestModel_PropertyChanged;
        }

        public void Dispose()
        {
            RequestModel.PropertyChanged -= RequestModel_PropertyChanged;
        }

        /// <summary>
        /// Being async void, this handler returns to the event source at the first await, so the
        /// policy type is set a short time after the number changes.
        /// </summary>
        private async void RequestModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RequestModel.PolicyNumber))
            {
                // The policy type is looked up only once exactly 10 characters are entered; any
                // other length keeps the current PolicyType, which starts as PPA.
                if (RequestModel.PolicyNumber.Length == 10)
                {
                    var response = await _policyTypeService.GetPolicyTypeAsync(RequestModel.PolicyNumber);
                    if (response.Successful)
                    {
                        RequestModel.PolicyType = response.Value.PolicyType;
                    }
                    else
                    {
                        Messages = new(response.Messages);
                    }
                }
            }
        }

        public async Task<bool> ResetPasswordAsync(string appName = "")
        {
            // Prevent parallel calls
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            // Check Feature Flag for rate manual routing
            if (!string.IsNullOrEmpty(appName) && await _featureManager.IsEnabledAsync("RateManualRouting"))
            {
                var hasRateManualResponse = await _appUtilityService.HasValidRateManual(appName, RequestModel.PolicyNumber);
                if (hasRateManualResponse.Successful)
                {
                    // Only an explicit false stops the reset. A null Value, or a failed check,
                    // lets the reset go ahead.
                    if (hasRateManualResponse.Value?.HasValidRateManual == false)
                    {
                        IsBusy = false;
                        RelatedApps = new ObservableCollection<AppPlatformUrl>(hasRateManualResponse.Value.AppNamePlatformUrls);
                        // An empty list of related apps gives the user an unsupported-policy
                        // message in place of any earlier messages.
                        if (RelatedApps.Count == 0)
                        {
                            Messages.Clear();
                            Messages.Add(SharedStrings.Get("Error:UnsupportedPolicy"));
                        }
                        return IsBusy;
                    };
                }
            }
            var response = await _resetPasswordService.ResetPasswordAsync(RequestModel);

            // The method returns the service's success flag. Because that flag is stored in
            // IsBusy, a successful reset leaves IsBusy true and later calls return false straight
            // away.
            IsBusy = response.Successful;

            Messages = new(response.Messages);

            return IsBusy;
        }

        public async Task<bool> CheckForMultipleAccounts()
        {
            // Prevent parallel calls
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            var response = await _resetPasswordService.CheckForMultipleAccounts(RequestModel.PolicyNumber);

            // Busy is cleared before the result is read, so a failed check returns false and shows
            // the service's messages.
            IsBusy = false;

            if (response.Successful)
            {
                return response.Value;
            }

            Messages = new(response.Messages);

            return IsBusy;
        }

        public async Task<bool> GetResetFailureReason()
        {
            // Earlier messages are cleared even when the method then returns early because a call
            // is already running.
            Messages.Clear();
            // Prevent parallel calls
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            var response = await _resetPasswordService.ValidateRegistrationInfoAsync(RequestModel);
            
            Messages = new(response.Messages);
            // A result without any messages counts as valid identity information and returns true.
            // Any message gives false and clears IsBusy.
            IsBusy = Messages.Count == 0;
            return IsBusy;
        }
    }
}
