/*
 * Sends an email-address change for a policy through the policy API and maps the outcome to a
 * GenericResponse. The request model is reduced by ToBusinessEntity inside the lambda passed to
 * the call wrapper, so its trimming runs as part of the wrapped call.
 */
using Microsoft.Extensions.Logging;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Models;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress
{

    public class UpdateEmailAddressService : BaseService, IUpdateEmailAddressService
    {

        protected readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;
        protected readonly IHouseholdService _householdService;
        protected readonly ILogger _logger;
        public UpdateEmailAddressService(IPolicyApi policyApi,
             IApiCallWrapper callWrapper,
             IHouseholdService householdService,
            ILoggerFactory loggerFactory)
        {
            _policyApi = policyApi;
            _wrap = callWrapper;
            _householdService = householdService;
            _logger = loggerFactory.CreateLogger<UpdateEmailAddressService>();
        }
        /// <summary>
        /// This method consume an api in order change email
        /// </summary>
        /// <returns>
        /// return a <see cref="GenericResponse"/> 
        /// </returns>
        public async Task<GenericResponse> UpdateEmailAddressAsync(UpdateEmailAddressRequestModel request)
        {
            // IsValidResponse from BaseService decides whether the response content can be read at
            // all. When it cannot, the base class's generic failure is returned without touching
            // response.Content.
            var response = await _wrap.ExAsync(async () =>
            {
                return await _policyApi.UpdateEmailAddressAsync(request.ToBusinessEntity());
            }, false);
            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<GenericResponse>();
            }
            // On a valid response the server's own Successful flag and messages are passed
            // through, so a request the server rejects still returns here with Successful false.
            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }
       
    }
}
