using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Type
{

    /// <summary>
    /// Reads policy type and product details through the account API; both calls share one response
    /// shape.
    /// </summary>
    public class  PolicyTypeService : BaseService, IPolicyTypeService
    {
        private readonly IAccountApi _accountApi;
        protected readonly IApiCallWrapper _wrap;

        public PolicyTypeService(IAccountApi accountApi, IApiCallWrapper callWrapper)
        {
            _accountApi = accountApi;
            _wrap = callWrapper;
        }
        
        /// <summary>
        /// This method consume an api  in order to Get PolicyTypeAsync
        /// </summary>
        /// <returns>
        /// return a <see cref="PolicyTypeResponse"/> 
        /// </returns>
        public async Task<ValueResponse<PolicyTypeResponse>> GetPolicyTypeAsync(string policyNumber)
        {
            // The true flag differs from the update call, which passes false.
            var response = await _wrap.ExAsync(async () =>
            {
                return await _accountApi.GetPolicyTypeAsync(policyNumber);
            }, true);

            // check the validity of the response
            if (!IsValidResponse(response))
            {
                // in case of failure, let the caller know about the
                // failure through this generic failure response
                return GenericFailureResponse<ValueResponse<PolicyTypeResponse>>();
            }

            // if all is well, project the response from the model convention
            // to the business convention
            return new ValueResponse<PolicyTypeResponse>
            {

                Successful = response.Content.Successful,
                Messages = response.Content.Messages, 
                Value = response.Content
            };
        }

        /// <summary>
        /// Returns the same PolicyTypeResponse type as GetPolicyTypeAsync, with the whole content
        /// placed in Value.
        /// </summary>
        public async Task<ValueResponse<PolicyTypeResponse>> GetPolicyProductDetailsAsync(string policyNumber)
        {
            var response = await _wrap.ExAsync(async () =>
            {
                return await _accountApi.GetPolicyProductDetailsAsync(policyNumber);
            }, true);

            // check the validity of the response
            if (!IsValidResponse(response))
            {
                // in case of failure, let the caller know about the
                // failure through this generic failure response
                return GenericFailureResponse<ValueResponse<PolicyTypeResponse>>();
            }

            // if all is well, project the response from the model convention
            // to the business convention
            return new ValueResponse<PolicyTypeResponse>
            {

                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

    }
}
