/*
 * Drives the update-email flow. It fills the shared RequestModel from the session user and the
 * default policy, then routes the request to the household or policy service according to the
 * session's client product. On success it writes the new address back into the session user and
 * refreshes that policy's data.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;

using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress
{
    public class UpdateEmailAddressViewModel : BaseViewModel, IUpdateEmailAddressViewModel
    {

        protected readonly IUpdateEmailAddressService _updateEmailAddressService;
        protected readonly IHouseholdService _householdService;
        protected readonly StateManagerContainer _stateManagerContainer;
        protected readonly SyleVel.LorsaRio.Shared.Client.Core.Services.IServiceOrchestrator _serviceOrchestrator;
        public UpdateEmailAddressRequestModel RequestModel { get; set; } = new UpdateEmailAddressRequestModel();


        public UpdateEmailAddressViewModel(
            IUpdateEmailAddressService updateEmailAddressService,
            StateManagerContainer stateManagerContainer,
            SyleVel.LorsaRio.Shared.Client.Core.Services.IServiceOrchestrator serviceOrchestrator,
            IHouseholdService householdService)
        {

            _updateEmailAddressService = updateEmailAddressService;
            _stateManagerContainer = stateManagerContainer;
            _serviceOrchestrator = serviceOrchestrator;
            _householdService = householdService;
        }

        ///<inheritdoc cref="IUpdateEmailAddressViewModel.UpdateEmailAddressAsync()"/>
        public async Task<bool> UpdateEmailAddressAsync()
        {
            // IsBusy acts as a re-entry guard: a second call made while one is running returns
            // false without doing anything.
            if(IsBusy)
            {
                return false;
            }
            IsBusy = true;
     
            // A "User" entry must already be in session and a default policy must exist, since
            // their members are read without null checks.
            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
            var policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
            RequestModel.PolicyNumber = user.PolicyNumber;
            RequestModel.Username = user.UserName;
            RequestModel.EmployeeNumber = user.EmployeeNumber;
            RequestModel.PolicyId = policy.PolicyId;

            GenericResponse updateEmailAddressResponse;

            var productType = await _stateManagerContainer.Session.GetAsync<string>("ClientProduct");

            // Only a ClientProduct value of "3" sends the request through the household service's
            // RegisterEmailAddress; any other value, including null, uses the policy update
            // service.
            if(productType == "3")
            {
                updateEmailAddressResponse = await _householdService.RegisterEmailAddress(RequestModel);
            }
            else
            {
                updateEmailAddressResponse = await _updateEmailAddressService.UpdateEmailAddressAsync(RequestModel);
            }

            if (updateEmailAddressResponse.Successful)
            {

                // The session copy is updated in place and stored back under the same key, so
                // later reads of "User" see the new, trimmed address.
                user.EmailAddress = RequestModel.EmailAddress.Trim();
                await _stateManagerContainer.Session.SetAsync("User", user);

                await _serviceOrchestrator.RefreshPolicyDataById(policy.PolicyId);
              
            }
            // IsBusy ends equal to the response's success flag and is also the return value. After
            // a failure it is cleared so the request can be retried; after a success it stays
            // true, so further calls return false at once.
            IsBusy = updateEmailAddressResponse.Successful;
            Messages = new ObservableCollection<string>(updateEmailAddressResponse.Messages);
            return IsBusy;
        }
 
    }
}
