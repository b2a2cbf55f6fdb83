/*
 * Keeps the back end's push-notification opt-in for this device in step with the user's choice. An
 * opt-in builds a request from the policy, the current Airship channel, the brand and the
 * platform. Every path ends in SendAsync, which sets IsActive, calls the opt-in or opt-out
 * endpoint and, only on success, stores the request and the OptedIn flag. Re-opt-in and opt-out
 * replay the stored request, so both do nothing until a first opt-in has succeeded.
 */
using AirshipDotNet;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    /// <summary>
    /// Registers this device's Airship channel for a policy's push notifications with the back end.
    /// "OptedIn" in local state (read by App on resume) and the last request are kept once the
    /// back end accepts a change, so a later re-opt-in or opt-out can repeat it.
    /// </summary>
    public class AirShipService : IMobileAirshipService
    {
        private const string OptInRequestKey = "OptInRequest";
        private readonly Shared.Client.Features.Airship.IAirshipService _airshipService;
        private readonly StateManagerContainer _state;

        public AirShipService(Shared.Client.Features.Airship.IAirshipService airshipService, StateManagerContainer state)
        {
            _airshipService = airshipService;
            _state = state;
        }

        public Task HandlePushNotificationOptInAsync(IPolicy policy) => SendAsync(new OptInOptOutPushRequest
        {
            ChannelId = Airship.Instance.ChannelId,
            PolicyNumber = policy.PolicyNumber,
            PolicyId = policy.PolicyId,
            Product = policy.Product,
            Brand = App.Settings.Brand.ToString(),
            DeviceType = DeviceInfo.Platform.ToString()
        }, true);

        public async Task ReOptInIfNecessaryAsync()
        {
            var request = await _state.Local.GetAsync<OptInOptOutPushRequest>(OptInRequestKey);
            if (request != null)
                await SendAsync(request, true);
        }

        public async Task HandleManualOptOutAsync()
        {
            var request = await _state.Local.GetAsync<OptInOptOutPushRequest>(OptInRequestKey);
            if (request != null)
                await SendAsync(request, false);
        }

        private async Task SendAsync(OptInOptOutPushRequest request, bool optIn)
        {
            // The request is changed in place, so a replayed stored request goes out with the new
            // IsActive and is saved again that way.
            request.IsActive = optIn;
            var response = optIn
                ? await _airshipService.OptInPushNotificationsAsync(request)
                : await _airshipService.OptOutPushNotificationsAsync(request);
            // Both the HTTP status and the body's Successful flag must hold. A null response or
            // null content counts as failure and leaves local state as it was.
            if (response?.IsSuccessStatusCode != true || response.Content?.Successful != true)
                return;

            await _state.Local.SetAsync(OptInRequestKey, request);
            await _state.Local.SetAsync("OptedIn", optIn);
        }
    }
}
