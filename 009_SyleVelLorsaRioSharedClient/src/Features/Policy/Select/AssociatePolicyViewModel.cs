/*
 * Lets a signed-in user link a policy number to their account. Initialize hooks the request
 * model's change events so that a complete policy number fills in its policy type, and Dispose
 * unhooks them. RequestModel must be set before Initialize and must still be the same instance
 * when Dispose runs. AssociatePolicyAsync checks the entered registration details and, if they
 * pass, links the policy to the session user's id.
 */
using Microsoft.Extensions.Logging;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Select
{
    public class AssociatePolicyViewModel : BaseViewModel, IAssociatePolicyViewModel
    {
        private IRegisterService _registerService;

        private IPolicyTypeService _policyTypeService;

        private StateManagerContainer _state;

        private INisService _nisService;

        protected readonly ILogger<AssociatePolicyViewModel> logger;

		public RegisterRequestModel RequestModel { get; set; }

        public void Initialize()
        {
            RequestModel.PropertyChanged += RequestModel_PropertyChanged;
        }

        public void Dispose()
        {
            RequestModel.PropertyChanged -= RequestModel_PropertyChanged;
        }

        /// <summary>
        /// Only a PolicyNumber change of exactly 10 characters starts a lookup; 9 or 11 characters,
        /// or a null number, do nothing. Because the handler is async void, whatever raised the
        /// event does not wait, so PolicyType can arrive after later edits.
        /// </summary>
        private async void RequestModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PolicyNumber" && RequestModel.PolicyNumber?.Length == 10)
            {
                ValueResponse<PolicyTypeResponse> policyType = await _policyTypeService.GetPolicyTypeAsync(RequestModel.PolicyNumber);
                if (policyType.Successful)
                {
                    RequestModel.PolicyType = policyType.Value.PolicyType;
                }
                else
                {
                    // A failed lookup replaces Messages rather than adding to them and leaves
                    // PolicyType as it was.
                    Messages = new ObservableCollection<string>(policyType.Messages);
                }
            }
        }

        public async Task<bool> AssociatePolicyAsync()
        {
            // IsBusy blocks a second call while one is running; that second call returns false at
            // once.
            if (IsBusy)
            {
                return false;
            }
            IsBusy = true;
            GenericResponse validation = await _registerService.ValidateRegistrationInfoAsync(RequestModel);
            if (validation.Successful)
            {
                AuthenticatedUserModel user = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
                GenericResponse association = await _nisService.AssociateUserPolicyAsync(new NisPolicy
                {
                    PolicyNumber = RequestModel.PolicyNumber,
                    UserId = user.UserId
                });
                // The outcome of the link is returned; IsBusy is cleared either way so a
                // later call can link another policy.
                IsBusy = false;
                Messages = new ObservableCollection<string>(association.Messages);
                return association.Successful;
            }
            else
            {
                IsBusy = false;
                Messages = new ObservableCollection<string>(validation.Messages);
            }
            // Reached only when validation failed, and IsBusy was just cleared, so this returns
            // false.
            return IsBusy;
        }
    }
}
