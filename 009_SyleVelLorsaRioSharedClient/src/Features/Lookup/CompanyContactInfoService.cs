/*
 * Fetches a company contact phone number for a rate manual through the agent profile API. The call
 * runs through the shared call wrapper, and the reply becomes a string value response.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Lookup
{
    public class CompanyContactInfoService : BaseService, ICompanyContactInfoService
    {
        protected readonly IAgentProfileApi _agentApi;
        protected readonly IApiCallWrapper _wrap;

        public CompanyContactInfoService(IApiCallWrapper wrap, IAgentProfileApi agentApi)
        {
            _wrap = wrap;
            _agentApi = agentApi;
        }

        /// <summary>
        /// Copies the success flag and messages from the reply and exposes its PhoneNumber as
        /// Value. If the response fails the base IsValidResponse check, a generic failure
        /// ValueResponse is returned without reading Content.
        /// </summary>
        public async Task<ValueResponse<string>> Get(int rateManual)
        {
            var response = await _wrap.ExAsync(async () => await _agentApi.GetCompanyContactInfoAsync(rateManual));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<string>>();
            }

            return new ValueResponse<string>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content?.PhoneNumber
            };
        }
    }
}
