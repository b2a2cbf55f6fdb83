/*
 * Creates a fixed card telling the user the policy has expired, with reinstatement text, through
 * the same async factory pattern as the other cards. Initialization only sets resource strings, so
 * the returned task never yields null.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory
{
    public class PolicyNotificationCard : NotificationCardModel
    {
        private PolicyNotificationCard(NotificationType cardType) { }

        public static Task<PolicyNotificationCard> CreateAsync(NotificationType cardType)
        {
            var instance = new PolicyNotificationCard(cardType);
            return instance.InitializeAsync(cardType);
        }

        private async Task<PolicyNotificationCard> InitializeAsync(NotificationType cardType)
        {
            Title = AppResources.PolicyExpired;
            Description = AppResources.Policy_Re_Establishment_Message;
            // The card type is ReinstatementCard regardless of the cardType given to CreateAsync.
            CardType = NotificationType.ReinstatementCard;

            return this;
        }
    }
}
