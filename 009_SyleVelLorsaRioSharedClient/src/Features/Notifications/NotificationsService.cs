/*
 * Loads the notifications for a policy from the notifications API through the shared call wrapper
 * and maps each returned NotificationInfo to a NotificationModel. Callers get a list response
 * carrying the server's success flag and messages.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Notifications
{
    public class NotificationsService : BaseService, INotificationsService
    {
        protected readonly INotificationsApi _notificationsApi;
        protected readonly IApiCallWrapper _wrap;

        public NotificationsService(INotificationsApi notificationsApi, IApiCallWrapper callWrapper)
        {
            _notificationsApi = notificationsApi;
            _wrap = callWrapper;
        }

        /// <summary>
        /// The API takes policyId, eSignRedirect and policyNumber in that order, unlike this
        /// method's signature, so the arguments are reordered in the call. A response failing
        /// IsValidResponse yields a generic failure list response.
        /// </summary>
        public async Task<ListResponse<NotificationModel>> GetNotificationsAsync(string policyNumber, int policyId, string eSignRedirect)
        {
            var response = await _wrap.ExAsync(async () => await _notificationsApi.GetNotificationsAsync(policyId, eSignRedirect, policyNumber));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ListResponse<NotificationModel>>();
            }

            // Items is a new list with one model per returned notification, in the order the API
            // gave them.
            return new ListResponse<NotificationModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Items = response.Content.Notifications.Select(n => NotificationModel.FromBusinessEntity(n)).ToList()
            };
        }
    }
}
