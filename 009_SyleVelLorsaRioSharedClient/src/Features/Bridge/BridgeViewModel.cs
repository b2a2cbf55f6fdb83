/*
 * Turns RequestModel and the session's "User" into a self-service bridge URL through
 * IBridgeService, and exposes the result and messages to the view. IsBusy stops overlapping
 * requests. The file also declares the two request models callers fill in; their DestinationPage
 * enums are sent to the API as member names.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Bridge
{
    public class BridgeViewModel : BaseViewModel, IBridgeViewModel
    {
        #region Properties
        /// <summary>
        /// Must be set before GetSelfServiceBridgeUrlAsync is called, since it is passed straight
        /// to the service.
        /// </summary>
        public SelfServiceBridgeUrlRequestModel RequestModel { get; set; }
        public string BridgeUrl { get; set; }
        #endregion

        #region Protected Fields
        protected readonly IBridgeService _service;
        protected readonly StateManagerContainer _state;
        #endregion

        #region Constructors
        public BridgeViewModel(IBridgeService bridgeService, StateManagerContainer state)
        {
            _service = bridgeService;
            _state = state;
        }
        #endregion

        #region Methods
        /// <summary>
        /// If a request is already running, this returns false at once and leaves BridgeUrl and
        /// Messages untouched. On a failed response BridgeUrl keeps its previous value.
        /// </summary>
        public async Task<bool> GetSelfServiceBridgeUrlAsync()
        {
            if (IsBusy)
            {
                return false;
            }

            IsBusy = true;

            var user = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
            var response = await _service.GetSelfServiceBridgeUrlAsync(user, RequestModel);

            if (response.Successful)
            {
                BridgeUrl = response.Value;
            }

            // The method's result is true only when a usable BridgeUrl was set.
            IsBusy = false;
            // Messages is replaced by a new collection on every completed call, so earlier
            // messages are discarded.
            Messages = new ObservableCollection<string>(response.Messages);

            return response.Successful;
        }
        #endregion
    }

    public class SelfServiceBridgeUrlRequestModel 
    { 
        public string SourceAppName { get; set; }
        public string CallbackUrl { get; set; }
        public string DestinationUrl { get; set; }
        public SelfServiceBridgePage DestinationPage { get; set; }
    }

    /// <summary>
    /// Carries the inputs for IBridgeService.GetHouseholdSelfServiceBridgeUrlAsync, which appends
    /// no callback parameter to the URL it returns.
    /// </summary>
    public class HouseholdSelfServiceBridgeUrlRequestModel
    {
        public string SourceAppName { get; set; }
        public string CallbackUrl { get; set; }
        public string DestinationUrl { get; set; }
        public HouseholdSelfServiceBridgePage DestinationPage { get; set; }
    }
}
