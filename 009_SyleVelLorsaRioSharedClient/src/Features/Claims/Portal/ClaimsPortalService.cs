/*
 * Asks the claims API for claims portal details for a policy and returns them as a
 * ClaimsPortalModel inside a ValueResponse. The call goes through the call wrapper, and the base
 * class's generic failure response is returned when IsValidResponse rejects the result.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Portal
{
    public class ClaimsPortalService : BaseService, IClaimsPortalService
    {
        #region Properties
        protected readonly IClaimsApi _claimsApi;
        protected readonly IApiCallWrapper _wrap;
        #endregion

        #region Constructors
        public ClaimsPortalService(IClaimsApi claimsApi, IApiCallWrapper callWrapper)
        {
            _claimsApi = claimsApi;
            _wrap = callWrapper;
        }
        #endregion

        #region Methods
        public async Task<ValueResponse<ClaimsPortalModel>> GetDetailsAsync(string policyNumber, string redirect, ThemeOptions theme)
        {
            // The caller's redirect is sent as ReturnUrl and the chosen theme as ThemeName, so the
            // portal can return to the caller with matching styling.
            var response = await _wrap.ExAsync(async () => await _claimsApi.GetClaimsUrlAsync(new GetFNOLRequest() { PolicyNumber = policyNumber, ReturnUrl = redirect, ThemeName = theme }));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<ClaimsPortalModel>>();
            }

            // The entire API content is converted by ClaimsPortalModel.FromBusinessEntity, while
            // Successful and Messages are also copied from it.
            var result = new ValueResponse<ClaimsPortalModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = ClaimsPortalModel.FromBusinessEntity(response.Content)
            };

            return result;
        }
        #endregion
    }
}
