/*
 * Notification kinds with fixed numbers, running from Payment at 0 to UndeliverableMail at 6.
 */
namespace SyleVel.LorsaRio.Models.Enums;

public enum NotificationTypeEnum
{
    Payment = 0,
    ESign = 1,
    Paperless = 2,
    Reinstatement = 3,
    Renewal = 4,
    Locked = 5,
    UndeliverableMail = 6,
}
