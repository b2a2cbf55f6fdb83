/*
 * Declares opt-in and opt-out for push notifications, both taking the same request type and
 * returning the same response type inside a Refit ApiResponse that carries the HTTP status with
 * the content.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.Airship;

public interface IAirshipService
{
    Task<ApiResponse<OptInOptOutPushResponse>> OptInPushNotificationsAsync (OptInOptOutPushRequest request);
    Task<ApiResponse<OptInOptOutPushResponse>> OptOutPushNotificationsAsync (OptInOptOutPushRequest request);
}
