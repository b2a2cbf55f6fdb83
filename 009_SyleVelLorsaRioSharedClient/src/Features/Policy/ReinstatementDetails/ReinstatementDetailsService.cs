/*
 * Loads a policy's reinstatement details through the call wrapper around the policy API. A
 * response that fails the base class check becomes the generic failure response. Otherwise its
 * success flag and messages are copied, and its content is mapped to a ReinstatementDetailsModel.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails
{
    public class ReinstatementDetailsService : BaseService, IReinstatementDetailsService
    {
        protected readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;

        public ReinstatementDetailsService(IPolicyApi policyApi, IApiCallWrapper callWrapper)
        {
            _policyApi = policyApi;
            _wrap = callWrapper;
        }

        public async Task<ValueResponse<ReinstatementDetailsModel>> GetReinstatementDetailsAsync(string policyNumber)
        {
            var response = await _wrap.ExAsync(async () => await _policyApi.GetReinstatementDetailsAsync(policyNumber), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<ReinstatementDetailsModel>>();

            // Successful and Messages are taken from the content as the server sent them, and
            // Value is mapped from that same content object.
            return new ValueResponse<ReinstatementDetailsModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = ReinstatementDetailsModel.FromBusinessEntity(response.Content)
            };
        }
    }
}
