/*
 * Builds a NotificationModel around a call-to-action callback, with no extra data.
 */
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public interface INotificationFactory
    {
        NotificationModel GetNotification(Action cta);
    }
}
