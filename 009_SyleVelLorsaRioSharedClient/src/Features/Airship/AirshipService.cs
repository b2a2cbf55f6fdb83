/*
 * Forwards push-notification opt-in and opt-out requests to the Refit API client, running each
 * call through the injected call wrapper. Both methods return the Refit ApiResponse exactly as the
 * wrapper hands it back, without the response checks or repackaging that the application-utility
 * service applies.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.Airship
{
    public class AirshipService : BaseService, IAirshipService
    {
        private readonly IAirshipApi _airshipApi;
        private readonly IApiCallWrapper _wrap;

        public AirshipService(IAirshipApi airshipApi, IApiCallWrapper callWrapper)
        {
            _airshipApi = airshipApi;
            _wrap = callWrapper;
        }

        public async Task<ApiResponse<OptInOptOutPushResponse>> OptInPushNotificationsAsync(OptInOptOutPushRequest request)
        {
            // The response passes back unchanged, including a failed status, so the caller must
            // check IsSuccessStatusCode and the content itself.
            var response = await _wrap.ExAsync(async () =>
            {
                return await _airshipApi.OptInPushNotificationsAsync(request);
            });

            return response;
        }

        public async Task<ApiResponse<OptInOptOutPushResponse>> OptOutPushNotificationsAsync(OptInOptOutPushRequest request)
        {
            var response = await _wrap.ExAsync(async () =>
            {
                return await _airshipApi.OptOutPushNotificationsAsync(request);
            });

            return response;
        }
    }
}
