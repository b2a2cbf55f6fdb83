/*
 * Fetches one policy's billing details from the policy API through the call wrapper and returns
 * them as a ValueResponse whose Value is a BillingDetailsModel.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails
{
    public class BillingDetailsService : BaseService, IBillingDetailsService
    {
        private readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;

        /// <summary>
        /// Constructor for the service.
        /// </summary>
        /// <param name="policyApi"></param>
        /// <param name="callWrapper"></param>
        public BillingDetailsService(IPolicyApi policyApi, IApiCallWrapper callWrapper)
        {
            _policyApi = policyApi;
            _wrap = callWrapper;
        }

        public async Task<ValueResponse<BillingDetailsModel>> GetBillingDetailsAsync(int policyId, string product)
        {
            // The product string is passed to the API unchanged alongside the policy id.
            var response = await _wrap.ExAsync(async () => await _policyApi.GetBillingDetailsAsync(policyId, product), true);
            // response.Content is read only after this check, so a response rejected by
            // IsValidResponse never reaches the mapping below.
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<BillingDetailsModel>>();

            // Successful and Messages come straight from the API content. Value is mapped whatever
            // Successful says, so response.Content.BillingDetails must be non-null here even on an
            // unsuccessful result.
            return new ValueResponse<BillingDetailsModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = BillingDetailsModel.FromBusinessEntity(response.Content.BillingDetails)
            };
        }
    }
}
