/*
 * Asks the e-signature API whether a policy still needs a signature, and records a recipient event
 * against a policy. GetStatusAsync first reads two per-policy session keys. When a cached false is
 * found it answers from session alone. Otherwise it calls the API through the call wrapper, and
 * when the reply carries a non-default notification it writes both keys, so the next check for
 * that policy skips the call. UpdateEventWithRecipientDetails runs only when the session's client
 * product is "3", and it clears the ESignResult session entry after each call it makes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature.Request;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status
{
    /// <summary>
    /// Checks whether a policy still needs an electronic signature, caching a "not required" answer
    /// in session per policy so later checks of that policy skip the API call.
    /// </summary>
    public class ESignatureStatusService : BaseService, IESignatureStatusService
    {
        protected readonly IESignatureApi _eSignatureApi;
        protected readonly StateManagerContainer _stateManagerContainer;

        /// <summary>
        /// Both API calls go through this wrapper's ExAsync, and the result is checked with
        /// IsValidResponse before Content is read.
        /// </summary>
        protected readonly IApiCallWrapper _wrap;

        /// <summary>
        /// Constructor
        /// </summary> 
        public ESignatureStatusService(
            IESignatureApi eSignatureApi,
            StateManagerContainer stageManagerContainer,
            IApiCallWrapper callWrapper
            )
        {
            _eSignatureApi = eSignatureApi;
            _stateManagerContainer = stageManagerContainer;
            _wrap = callWrapper;
        }


        public async Task<ValueResponse<ESignatureStatusModel>> GetStatusAsync(int policyId, string redirect, string source = "")
        {
            EsigNotification? eSignNotification;

            // Keys are the prefix plus the policy id: "IsESignRequired" and 1234 give
            // "IsESignRequired1234", so each policy caches separately.
            bool? previousCheck = await _stateManagerContainer.Session.GetAsync<bool?>("IsESignRequired" + policyId);
            eSignNotification = await _stateManagerContainer.Session.GetAsync<EsigNotification?>("ESigNotification" + policyId);
            // Only a stored false short-circuits; a missing key or a stored true falls through to
            // the API. The cached answer carries no Url, and Status falls back to
            // EsigNotification.None when no notification was stored.
            if (previousCheck.HasValue && previousCheck == false)
            {
                return new ValueResponse<ESignatureStatusModel>
                {
                    Successful = true,
                    Value = new ESignatureStatusModel
                    {
                        Required = false,
                        Status = eSignNotification.HasValue ? eSignNotification.Value : EsigNotification.None
                    }
                };
            }

            // ShowSignatureRequiredPopup is always sent as true from here, while redirect and
            // source pass through as PopPage and Source.
            var response = await _wrap.ExAsync(() => _eSignatureApi.GetESignatureStatusAsync(new ProduceEsignatureUrlRequest() { PolicyId = policyId, PopPage = redirect, Source = source, ShowSignatureRequiredPopup = true }));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<ESignatureStatusModel>>();
            }

            // A notification other than the enum default means no signature is required, and that
            // is the only case cached. A default notification leaves session untouched, so the
            // next call asks the API again.
            if (response.Content.EsigNotification != default(EsigNotification))
            {
                await _stateManagerContainer.Session.SetAsync("IsESignRequired" + policyId, false);
                await _stateManagerContainer.Session.SetAsync("ESigNotification" + policyId, response.Content.EsigNotification);
            }

            // Successful and Messages come from the API body, so a valid reply can still report
            // failure. Required is the inverse of the caching test above.
            return new ValueResponse<ESignatureStatusModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = new ESignatureStatusModel
                {
                    Required = response.Content.EsigNotification == default(EsigNotification),
                    Url = response.Content.EsignatureInfo.Url,
                    Status = response.Content.EsigNotification
                }
            };
        }

        public async Task<ValueResponse<bool>> UpdateEventWithRecipientDetails(int policyId, string esignEvent, AuthenticatedUserModel user)
        {
            var productBrand = await _stateManagerContainer.Session.GetAsync<string>("ClientProduct");

            // Any other product, including a missing session entry, returns an unsuccessful
            // response with an empty message list and makes no API call.
            if (productBrand != "3")
            {
                return new ValueResponse<bool>() { Successful = false, Messages = new List<string>(), Value = false };
            }

            var updateRequest = new UpdateEventWithRecipientDetailsRequest { PolicyId = policyId, EsignEvent = esignEvent, EmployeeNumber = user.EmployeeNumber, UserName = user.UserName };

            ApiResponse<GetEsignatureURLWithStatusResponse> response;
            response = await _wrap.ExAsync(() => _eSignatureApi.UpdateEventWithRecipientDetailsAndNotesAsync(updateRequest));

            // ESignResult is removed as soon as the call returns and before the response is
            // checked, so it is gone on failure too.
            await _stateManagerContainer.Session.DeleteAsync("ESignResult");
            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<bool>>();
            }
            // Value is true whenever the response is valid, even when the body reports Successful
            // false, so callers should read Successful.
            return new ValueResponse<bool>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = true
            };
        }

    }
}
