/*
 * Builds a NotificationModel from a call-to-action callback and an untyped data object.
 */
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public interface INotificationDataFactory
    {
        NotificationModel GetNotification(Action cta, object data);
    }
}
