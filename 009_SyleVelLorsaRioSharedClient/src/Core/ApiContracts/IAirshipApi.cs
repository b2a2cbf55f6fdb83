/*
 * Both calls post the same OptInOptOutPushRequest body and read the same OptInOptOutPushResponse;
 * only the endpoint path decides whether the device is opted in or out.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Push notification opt-in and opt-out of a device.
/// </summary>
public interface IAirshipApi
{
    [Post("/Airship/OptInPushNotifications")]
    Task<ApiResponse<OptInOptOutPushResponse>> OptInPushNotificationsAsync(OptInOptOutPushRequest request);

    [Post("/Airship/OptOutPushNotifications")]
    Task<ApiResponse<OptInOptOutPushResponse>> OptOutPushNotificationsAsync(OptInOptOutPushRequest request);
}
