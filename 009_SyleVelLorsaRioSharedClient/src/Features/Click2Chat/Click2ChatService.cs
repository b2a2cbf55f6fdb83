/*
 * Asks the chat API whether a chat can start for a policy, and ends chat sessions. Each call runs
 * through IApiCallWrapper.ExAsync and is then checked with IsValidResponse. An invalid response
 * becomes the base class's generic failure; a valid one is turned into a response object built
 * from the API body.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Click2Chat
{
    public class Click2ChatService : BaseService, IClick2ChatService
    {
        protected readonly IClick2ChatApi _click2ChatApi;
        protected readonly IApiCallWrapper _wrap;

        public Click2ChatService(IClick2ChatApi click2ChatApi, IApiCallWrapper callWrapper)
        {
            _click2ChatApi = click2ChatApi;
            _wrap = callWrapper;
        }

        /// <summary>
        /// The brand defaults to "jaltarix"; it is sent as given and also decides the channel for
        /// non-agent policies.
        /// </summary>
        public async Task<ValueResponse<Click2ChatModel>> GetAvailabilityAsync(IPolicy policy, string brand = "jaltarix")
        {
            var response = await _wrap.ExAsync(() =>
            {
                // Channel is chosen in order: Agency distribution gives "Agent" whatever the
                // brand; otherwise brand "belmeto" gives "Direct General", and any other brand
                // gives "Direct". For example, a direct policy with the default brand sends
                // Channel "Direct" and Brand "jaltarix".
                return _click2ChatApi.GetAvailabilityAsync(new ChatAvailabilityRequest
                {
                    BypassChatbot = false,
                    PolicyNumber = policy.PolicyNumber,
                    Channel = policy.DistributionChannel == SyleVel.LorsaRio.Models.Enums.Channel.Agency ?
                        "Agent" : brand == "belmeto" ? "Direct General" : "Direct",
                    ChatSource = "Insured",
                    Department = "Service",
                    LineOfBusiness = policy.Product,
                    PlanCode = policy.PlanCode,
                    State = policy.State,
                    SubProduct = policy.SubProduct,
                    Brand = brand
                });
            });

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<Click2ChatModel>>();

            // Successful and Messages come from the API body, not the HTTP status, so a valid
            // exchange can still report failure; the model is built from the same body.
            return new ValueResponse<Click2ChatModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = Click2ChatModel.FromBusinessEntity(response.Content),
            };
        }

        public async Task<GenericResponse> EndChatSessionAsync(string chatToken)
        {
            var response = await _wrap.ExAsync(() =>
            {
                return _click2ChatApi.EndChatSessionAsync(chatToken);
            });

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<Click2ChatModel>>();

            // Success needs both a success status code and a true body, so a 200 whose body is
            // false counts as failure.
            return new GenericResponse
            {
                Successful = response.IsSuccessStatusCode && response.Content
            };
        }
    }
}
