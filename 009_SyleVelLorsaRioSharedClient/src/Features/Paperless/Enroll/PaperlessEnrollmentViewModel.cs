using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll
{
    /// <summary>
    /// Screen logic for the paperless prompt. ConfirmAsync, DeclineAsync and EnrollAsync share
    /// IsBusy as a guard against reentry, and on success they leave it set.
    /// </summary>
    public class PaperlessEnrollmentViewModel : BaseViewModel, IPaperlessEnrollmentViewModel
    {
        protected readonly IPaperlessEnrollmentService _paperlessEnrollmentService;
        protected readonly IUpdateEmailAddressService _updateEmailAddressService;
        protected readonly StateManagerContainer _stateManagerContainer;
        protected readonly IServiceOrchestrator _serviceOrchestrator;
        protected readonly IHouseholdService _householdService;

        public UpdateEmailAddressRequestModel RequestModel { get; set; } = new UpdateEmailAddressRequestModel();

        public PaperlessEnrollmentViewModel(IPaperlessEnrollmentService paperlessEnrollmentService, StateManagerContainer stateManagerContainer,
            IUpdateEmailAddressService updateEmailAddressService, IServiceOrchestrator serviceOrchestrator, IHouseholdService householdService)
        {
            _paperlessEnrollmentService = paperlessEnrollmentService;
            _stateManagerContainer = stateManagerContainer;
            _updateEmailAddressService = updateEmailAddressService;
            _serviceOrchestrator = serviceOrchestrator;
            _householdService = householdService;
        }

        public async Task InitializeAsync()
        {
            // Subscribed here and removed in Dispose, so InitializeAsync and Dispose are expected
            // to be called in pairs.
            RequestModel.PropertyChanged += RequestModel_PropertyChanged;
            AuthenticatedUserModel user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

            // Assigning the email triggers the handler, which copies it into ConfirmEmailAddress.
            RequestModel.EmailAddress = user.EmailAddress;
        }

        public void Dispose()
        {
            RequestModel.PropertyChanged -= RequestModel_PropertyChanged;
        }

        private void RequestModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The confirm field always mirrors the email field, so any check comparing the two
            // cannot fail because of a mismatch.
            if (e.PropertyName == nameof(RequestModel.EmailAddress))
            {
                RequestModel.ConfirmEmailAddress = RequestModel.EmailAddress;
            }
        }

        public async Task<bool> ConfirmAsync()
        {
            // A second call while one is running returns false and does nothing.
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            AuthenticatedUserModel user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
            IPolicy policy = await _serviceOrchestrator.GetDefaultPolicyAsync();

            SyleVel.LorsaRio.Models.BusinessEntity.GenericResponse response;

            // Household policies are confirmed through the household service using fixed source
            // and status values. All other policies use the agent-based confirm call.
            if (policy is HouseholdPolicyModel)
            {
                response = await _householdService.ConfirmPaperlessEnrollmentAsync(employeeNumber: user.EmployeeNumber, itemType: "GoPaperless", policyId: policy.PolicyId, updateStatus: "Verified");
            }
            else
            {
                response = await _paperlessEnrollmentService.ConfirmAsync(policy.PolicyId, policy.AgentDetails.Id, user.EmployeeNumber, user.UserName);
            }

            // Messages are shown whether the call succeeded or failed.
            Messages = new ObservableCollection<string>(response.Messages);

            if (response.Successful)
            {
                await _serviceOrchestrator.RefreshPolicyDataById(policy.PolicyId);
            }

            // Stays true after a success so the screen remains locked, and goes back to false on a
            // failure so the user can retry.
            IsBusy = response.Successful;

            return IsBusy;
        }

        /// <summary>
        /// Declining only sets the opt-out flag on the cached session user, and no back-end call is
        /// made. IsBusy is left true.
        /// </summary>
        public async Task<bool> DeclineAsync()
        {
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

            user.PaperlessBillingOptOut = true;

            await _stateManagerContainer.Session.SetAsync("User", user);

            return IsBusy;
        }

        public async Task<bool> EnrollAsync()
        {
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
            var policy = await _serviceOrchestrator.GetDefaultPolicyAsync();

            // Only a Paperless or EFT request should cause the email address to update.  Not necessariliy bullet-proof, but a reasonable security check.
            if (!string.IsNullOrEmpty(RequestModel.EmailAddress) && RequestModel.EmailAddress != user.EmailAddress && policy is not HouseholdPolicyModel)
            {
                // Pulls the validation errors for this field from the request model's error list.
                var errors = RequestModel.GetErrors(nameof(RequestModel.EmailAddress)).Cast<string>().ToList();

                if (errors.Any())
                {
                    Messages = new ObservableCollection<string>(errors);
                    return false;
                }

                RequestModel.PolicyNumber = policy.PolicyNumber;

                // The result of the email update is not checked, and enrollment goes ahead
                // afterward.
                await _updateEmailAddressService.UpdateEmailAddressAsync(RequestModel);
            }

            SyleVel.LorsaRio.Models.BusinessEntity.GenericResponse response;

            if (policy is HouseholdPolicyModel)
            {
                // If the field was cleared, this falls back to an address saved earlier in the
                // session under its own key.
                string emailAddress = string.IsNullOrEmpty(RequestModel.EmailAddress) ? await _stateManagerContainer.Session.GetAsync<string>("PaperlessEmailAddressUpdatedValue") : RequestModel.EmailAddress;

                response = await _householdService.EnrollPaperlessAsync(allowMarketingEmails: true, employeeNumber: user.EmployeeNumber, isESignatureSelected: true, isGoPaperlessSelected: true, goPaperlessConsentDate: DateTime.Now, loginType: "Insured", policyId: policy.PolicyId, userName: user.UserName, insEmail: emailAddress);
            }
            else if (policy is AssociatedPolicyModel)
            {
                response = await _paperlessEnrollmentService.EnrollILifeAsync(policy.PolicyId, policy.AgentDetails.Id, user.EmployeeNumber, user.UserName);
            }
            else
            {
                response = await _paperlessEnrollmentService.EnrollAsync(policy.PolicyId, policy.AgentDetails.Id, user.EmployeeNumber, user.UserName);
            }

            Messages = new ObservableCollection<string>(response.Messages);

            if (response.Successful)
            {
                await _serviceOrchestrator.RefreshPolicyDataById(policy.PolicyId);
            }

            IsBusy = response.Successful;

            return IsBusy;
        }
    }
}
