/*
 * Builds bridge URLs that send the authenticated user from a source app into the "Self Service"
 * app, and fetches requote bridge details and requote eligibility for a policy term. Each method
 * builds a request from the user, the caller's inputs or the policy term, and runs the API call
 * through the call wrapper. It then checks the result with IsValidResponse and, if the check
 * fails, returns whatever GenericFailureResponse produces without reading the content. Otherwise
 * it copies the response content into a ValueResponse. Nothing is kept between calls except the
 * three injected dependencies.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Net;

namespace SyleVel.LorsaRio.Shared.Client.Features.Bridge
{
    public class BridgeService : BaseService, IBridgeService
    {
        #region Properties
        protected readonly IBridgeApi _bridgeApi;
        protected readonly IPolicyApi _policyApi;
        /// <summary>
        /// Every API call in this class goes through _wrap.ExAsync, and its result is then passed
        /// to IsValidResponse before any content is read.
        /// </summary>
        protected readonly IApiCallWrapper _wrap;
        #endregion

        #region Constructors
        public BridgeService(IBridgeApi bridgeApi, IPolicyApi policyApi, IApiCallWrapper callWrapper)
        {
            _bridgeApi = bridgeApi;
            _policyApi = policyApi;
            _wrap = callWrapper;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The returned URL is BridgeURL with three parameters appended: source=bridge, eventType
        /// set to the PageName the API returned, and the caller's CallbackUrl, URL-encoded. For
        /// example, a callback of "a b&amp;c" is appended as "a+b%26c". Each parameter is joined
        /// with '&amp;', never '?'.
        /// </summary>
        public async Task<ValueResponse<string>> GetSelfServiceBridgeUrlAsync(AuthenticatedUserModel user, SelfServiceBridgeUrlRequestModel request)
        {
            var response = await _wrap.ExAsync(async () => await _bridgeApi.GetSelfServiceUrl(new GetBridgeURLRequest
            {
                UserName = user.UserName,
                EmployeeNumber = user.EmployeeNumber,
                SourceAppName = request.SourceAppName,
                SourceAppReturnUrl = request.CallbackUrl,
                DestinationAppName = "Self Service",
                DestinationAppUrl = request.DestinationUrl,
                DestinationAppPageName = request.DestinationPage.ToString()
            }));

            // Response content is only dereferenced after this check passes.
            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<string>>();
            }

            // Successful and Messages come from the API content, so an unsuccessful API result
            // still produces a response here, with whatever BridgeURL it carried.
            var result = new ValueResponse<string>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = $"{response.Content.BridgeURL}&source=bridge&eventType={response.Content.PageName}&callback={WebUtility.UrlEncode(request.CallbackUrl)}"
            };

            return result;
        }
        /// <summary>
        /// Sends the same request shape as GetSelfServiceBridgeUrlAsync, with the household page
        /// enum's name as DestinationAppPageName. The returned URL gets only the source and
        /// eventType parameters appended; the callback goes in the request but is not added to the
        /// URL.
        /// </summary>
        public async Task<ValueResponse<string>> GetHouseholdSelfServiceBridgeUrlAsync(AuthenticatedUserModel user, HouseholdSelfServiceBridgeUrlRequestModel request)
        {
            var response = await _wrap.ExAsync(async () => await _bridgeApi.GetSelfServiceUrl(new GetBridgeURLRequest
            {
                UserName = user.UserName,
                EmployeeNumber = user.EmployeeNumber,
                SourceAppName = request.SourceAppName,
                SourceAppReturnUrl = request.CallbackUrl,
                DestinationAppName = "Self Service",
                DestinationAppUrl = request.DestinationUrl,
                DestinationAppPageName = request.DestinationPage.ToString()
            }));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<string>>();
            }

            var result = new ValueResponse<string>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content.BridgeURL + "&source=bridge&eventType=" + response.Content.PageName
            };

            return result;
        }


        /// <summary>
        /// Fills the request from the current term's policy, agent, plan, product, home address and
        /// cancellation date, plus the user's employee number and the base URL. A missing MediaCode
        /// is sent as "88". The whole API content is returned as Value.
        /// </summary>
        public async Task<ValueResponse<RequoteURLResponse>> GetRequoteBridge(IPolicy currentTerm, string baseUrl, AuthenticatedUserModel user)
        {
            var response = await _wrap.ExAsync(async () => await _policyApi.GetRequoteBridgeURL(new RequoteURLRequest
            {
                PolicyId = currentTerm.PolicyId,
                AgentID = currentTerm.AgentDetails.Id,
                PolicyCancellationDate = currentTerm.CancellationDate.Value,
                Plancode = currentTerm.PlanCode,
                ZipCode = currentTerm.ContactInformation.HomeAddress.ZipCode,
                MediaCode = currentTerm.MediaCode ?? "88",
                Product = currentTerm.Product,
                State = currentTerm.ContactInformation.HomeAddress.State,
                EmployeeNum = user.EmployeeNumber,
                BaseURL = baseUrl
            }));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<RequoteURLResponse>>();
            }

            var result = new ValueResponse<RequoteURLResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };

            return result;
        }

        /// <summary>
        /// Builds the same request as GetRequoteBridge but asks only for eligibility. The API
        /// content is the boolean itself, so Value carries it directly.
        /// </summary>
        public async Task<ValueResponse<bool>> IsRequoteEligible(IPolicy currentTerm, string baseUrl, AuthenticatedUserModel user)
        {
            var request = new RequoteURLRequest
            {
                PolicyId = currentTerm.PolicyId,
                AgentID = currentTerm.AgentDetails.Id,
                PolicyCancellationDate = currentTerm.CancellationDate.Value,
                Plancode = currentTerm.PlanCode,
                ZipCode = currentTerm.ContactInformation.HomeAddress.ZipCode,
                MediaCode = currentTerm.MediaCode ?? "88",
                Product = currentTerm.Product,
                State = currentTerm.ContactInformation.HomeAddress.State,
                EmployeeNum = user.EmployeeNumber,
                BaseURL = baseUrl
            };
            var response = await _wrap.ExAsync(async () => await _policyApi.IsRequoteEligible(request));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<bool>>();
            }

            // Once the response is valid, Successful is always true and no Messages are copied,
            // whether the term is eligible or not.
            return new ValueResponse<bool>
            {
                Successful = true,
                Value = response.Content
            };
        }
        #endregion
    }
}
