/*
 * Backs the ID card screen: it sends a card by fax, mail or email, and generates or downloads one
 * for a unit. Each action reads either the signed-in user or a stored job id from session storage.
 * It then passes the work to the send or download service and returns that service's response.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards.Send;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core;
using System.Collections.ObjectModel;


namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards
{
    public class IdCardsViewModel : BaseViewModel, IIdCardsViewModel
    {
        /// <summary>
        /// Bound form state. SendIdCards reads its DeliveryMethod and passes the whole model to the
        /// chosen send method.
        /// </summary>
        public SendIdCardRequestModel SendRequestModel { get; set; } = new SendIdCardRequestModel();
        public GenerateIdCardRequestModel GenerateIdCardRequestModel { get; set; } = new GenerateIdCardRequestModel();

        protected readonly ISendIdCardService _sendIdCardService;
        protected readonly IDownloadIdCardService _downloadIdCardService;
        protected readonly IHouseholdService _householdService;
        protected readonly StateManagerContainer _stateManagerContainer;


        public IdCardsViewModel
        (
            ISendIdCardService sendIdCardService,
            IDownloadIdCardService downloadIdCardService,
            StateManagerContainer stateManagerContainer,
            IHouseholdService householdService
        )
        {
            _sendIdCardService = sendIdCardService;
            _downloadIdCardService = downloadIdCardService;
            _householdService = householdService;
            _stateManagerContainer = stateManagerContainer;
        }

        public async Task<bool> SendIdCards(IPolicy policy)
        {

            // IsBusy blocks a second send while one is already running. A call made during that
            // time returns false without sending anything.
            if (IsBusy) return false;

            
            IsBusy = true;

            // The employee number sent with every request comes from the "User" entry in session
            // storage.
            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

            GenericResponse response;

            // Only the exact strings "Fax" and "Mail" select those channels. Any other value,
            // including null, sends by email.
            switch (SendRequestModel.DeliveryMethod)
            {
                case "Fax":
                    response = await _sendIdCardService.FaxIdCardAsync(SendRequestModel, policy, user.EmployeeNumber);
                    break;

                case "Mail":
                    response = await _sendIdCardService.MailIdCardAsync(SendRequestModel, policy, user.EmployeeNumber);
                    break;

                default:
                    response = await _sendIdCardService.EmailIdCardAsync(SendRequestModel, policy, user.EmployeeNumber);
                    break;
            }

            // The service's success flag is both stored in IsBusy and returned, and the service's
            // messages replace Messages.
            IsBusy = response.Successful;
            Messages = new ObservableCollection<string>(response.Messages);

            return IsBusy;
        }
        
        /// <summary>
        /// Starts generation with the session user's employee number, and a null endorsement number
        /// becomes 0. The job id in the result goes back to the caller.
        /// </summary>
        public async Task<ValueResponse<GeneratedIdCardModel>> InitializeAsync(IPolicy policy, int unitNumber)
        {
            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

            return await _downloadIdCardService.GenerateIdCardAsync(policy.PolicyId, user.EmployeeNumber, unitNumber, policy.EndorsementNumber.GetValueOrDefault());
        }

        public async Task<ValueResponse<DownloadIDCardResponse>> DownloadAsync(IPolicy policy, int unitNumber)
        {
            ValueResponse<DownloadIDCardResponse> response = new ValueResponse<DownloadIDCardResponse>();

            // A missing or unparseable session value leaves jobID as Guid.Empty after TryParse.
            // That sends control to the JobIDMissing failure below instead of to the service.
            var sessiondata = await _stateManagerContainer.Session.GetAsync<string>("IDCardJobID");
            Guid.TryParse(sessiondata, out Guid jobID);



            if (jobID != Guid.Empty)
            {
                response = await _downloadIdCardService.DownloadGeneratedIdCardAsync(jobID);
                return response;

            }

            response.Successful = false;
            response.Messages.Add(SharedStrings.Get("DownloadIdCard:JobIDMissing"));
            return response;
        }
    }
}
