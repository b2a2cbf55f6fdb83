/*
 * Maps a notification type to a ready-built card model. Each handled type is passed on unchanged
 * to the async CreateAsync of the card class for its group: e-sign, payment, reinstatement,
 * roadside or policy. The card class then chooses its own wording from that type. A type without a
 * case yields null rather than an exception, so callers must check the result before using it.
 */
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory;

/// <summary>
/// This class creates the notification cards
/// </summary>
public static class NotificationCardFactory
{
    /// <summary>
    /// Builds the notification cards
    /// </summary>
    /// <param name="type">Notification card type</param>
    /// <returns>Notification card model</returns>
    public static async Task<INotificationCard> Build(NotificationType type)
    {
        // Each case forwards its own type, so the card class's internal switch decides the title,
        // text and button.
        switch (type)
        {
            case NotificationType.ESign:
                return await ESignNotificationCard.CreateAsync(NotificationType.ESign);
            case NotificationType.ESignPastDue:
                return await ESignNotificationCard.CreateAsync(NotificationType.ESignPastDue);
            case NotificationType.ESignNoDaysLeft:
                return await ESignNotificationCard.CreateAsync(NotificationType.ESignNoDaysLeft);
            case NotificationType.ESignTimeout:
                return await ESignNotificationCard.CreateAsync(NotificationType.ESignTimeout);
            // The e-sign card has no branch for ESignCancel, so this card gets that class's
            // default signature-required text.
            case NotificationType.ESignCancel:
                return await ESignNotificationCard.CreateAsync(NotificationType.ESignCancel);
            case NotificationType.PaymentDue:
                return await PaymentNotificationCard.CreateAsync(NotificationType.PaymentDue);
            case NotificationType.MultiplePaymentsDue:
                return await PaymentNotificationCard.CreateAsync(NotificationType.MultiplePaymentsDue);
            case NotificationType.ReinstatementCard:
                return await ReinstatementNotificationCard.CreateAsync(NotificationType.ReinstatementCard);
            case NotificationType.ReinstatementCancelled:
                return await ReinstatementNotificationCard.CreateAsync(NotificationType.ReinstatementCancelled);
            case NotificationType.ReinstatementSuccess:
                return await ReinstatementNotificationCard.CreateAsync(NotificationType.ReinstatementSuccess);
            case NotificationType.RoadsideInProgress:
                return await RoadsideNotificationCard.CreateAsync(NotificationType.RoadsideInProgress);
            case NotificationType.GetNewQuote:
                // GetNewQuote is built by the reinstatement card class, not by a quote-specific
                // one.
                return await ReinstatementNotificationCard.CreateAsync(NotificationType.GetNewQuote);
            case NotificationType.ReinstatementEligable:
                return await ReinstatementNotificationCard.CreateAsync(NotificationType.ReinstatementEligable);
            case NotificationType.ReinstatementNotEligable:
                return await ReinstatementNotificationCard.CreateAsync(NotificationType.ReinstatementNotEligable);
            case NotificationType.PolicyExpired:
                return await PolicyNotificationCard.CreateAsync(NotificationType.PolicyExpired);
            default:
                // Unmapped types return null instead of throwing, so the caller is responsible for
                // skipping or handling a missing card.
                return null;
        }
    }
}
