/*
 * Handles Airship push-notification opt-in for a policy, re-opting in when needed, and a user's
 * manual opt-out.
 */
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IMobileAirshipService
    {
        Task HandlePushNotificationOptInAsync(IPolicy policy);
        Task ReOptInIfNecessaryAsync();
        Task HandleManualOptOutAsync();
    }
}
