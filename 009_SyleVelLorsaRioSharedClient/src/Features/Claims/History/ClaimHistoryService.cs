/*
 * Fetches the claims recorded on a policy through the claims API, routed through the call wrapper.
 * Each claim is converted to a ClaimModel and returned in a ListResponse, and the base class's
 * generic failure response is used when IsValidResponse rejects the call.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.History
{
    public class ClaimHistoryService : BaseService, IClaimHistoryService
    {
        #region Properties
        protected readonly IClaimsApi _claimsApi;
        protected readonly IApiCallWrapper _wrap;
        #endregion

        #region Constructors
        public ClaimHistoryService(IClaimsApi claimsApi, IApiCallWrapper callWrapper)
        {
            _claimsApi = claimsApi;
            _wrap = callWrapper;
        }
        #endregion

        #region Methods
        public async Task<ListResponse<ClaimModel>> GetClaimHistoryAsync(string policyNumber)
        {
            var response = await _wrap.ExAsync(async () => await _claimsApi.GetClaimsAsync(policyNumber));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ListResponse<ClaimModel>>();
            }

            // Items holds one ClaimModel per returned claim, in API order; an empty claim list
            // yields an empty Items. Successful and Messages are taken from the API content.
            var result = new ListResponse<ClaimModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Items = response.Content.Claims.Select(c=> ClaimModel.FromBusinessEntity(c)).ToList()
        };

            return result;
        }
        #endregion
    }
}
