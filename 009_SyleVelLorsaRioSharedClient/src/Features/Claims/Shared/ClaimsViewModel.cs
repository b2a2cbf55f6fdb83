/*
 * Loads claim history and claims portal details for the policy of the session's "User" through two
 * services. Each result is stored on the view model only when its own call succeeds.
 */
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.History;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.Portal;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared
{
    public class ClaimsViewModel : BaseViewModel, IClaimsViewModel
    {
        #region Properties
        public List<ClaimModel> ClaimsHistory { get; set; }
        public ClaimsPortalModel ClaimsPortalDetails { get; set; }
        #endregion

        #region Protected Members
        protected readonly IClaimHistoryService _claimHistoryService;
        protected readonly IClaimsPortalService _claimsPortalService;
        protected readonly StateManagerContainer _stateManagerContainer;
        #endregion

        #region Constructors

        public ClaimsViewModel (IClaimHistoryService claimHistoryService, IClaimsPortalService claimsPortalService, StateManagerContainer stateManagerContainer)
        {
            _claimHistoryService = claimHistoryService;
            _claimsPortalService = claimsPortalService;
            _stateManagerContainer = stateManagerContainer;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The two calls run one after the other, history first, and the portal call is made even
        /// when the history call fails. A failed call leaves its property at its previous value,
        /// and Messages is not set by either call.
        /// </summary>
        public async Task InitializeAsync(string redirect, ThemeOptions theme)
        {
            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
            var claimHistoryResponse = await _claimHistoryService.GetClaimHistoryAsync(user.PolicyNumber);
            var ClaimsPortalResponse = await _claimsPortalService.GetDetailsAsync(user.PolicyNumber, redirect, theme);

            if (claimHistoryResponse.Successful)
            {
                // The list is created with capacity equal to the item count and then filled, so
                // ClaimsHistory is a new list rather than the response's own Items list.
                ClaimsHistory = new List<ClaimModel>(claimHistoryResponse.Items.Count);
                ClaimsHistory.AddRange(claimHistoryResponse.Items);
            }

            if (ClaimsPortalResponse.Successful)
            {
                ClaimsPortalDetails = ClaimsPortalResponse.Value;
            }
        }
        #endregion
    }
}
