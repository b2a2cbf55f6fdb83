using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms
{
    /// <summary>
    /// Provides policy detail information
    /// </summary>
    public class PolicyTermsService : BaseService, IPolicyTermsService
    {
        private readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;

        public PolicyTermsService(IPolicyApi policyApi, IApiCallWrapper callWrapper)
        {
            _policyApi = policyApi;
            _wrap = callWrapper;
        }

        /// <summary>
        /// This method consume an api  in order to return PolicyTerms
        /// </summary>
        /// <returns>
        /// return a <see cref="PolicyTermModel"/> 
        /// </returns>
        public async Task<ListResponse<PolicyTermModel>> GetPolicyTermsAsync(string policyNumber)
        {
            // The policy number is passed through to every mapped term.
            var response = await _wrap.ExAsync(async () =>
            {
                return await _policyApi.GetPolicyTermsAsync(policyNumber);
            }, true);

            // check the validity of the response
            if (!IsValidResponse(response))
            {
                // Unlike the other services, the failure carries a fixed user message plus the raw
                // error body, which may itself be null.
                return ListResponse<PolicyTermModel>.AsFailure(
                    new List<string> { "An unexepected error occured loading policy terms." },
                    new List<string> { (response.Error as Refit.ApiException)?.Content });
            }

            // if all is well, project the response from the model convention
            // to the business convention
            return new ListResponse<PolicyTermModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Items = response.Content.PolicyTerms.Select(t => PolicyTermModel.FromBusinessEntity(t, policyNumber)).ToList()
            };
        }
    }
}
