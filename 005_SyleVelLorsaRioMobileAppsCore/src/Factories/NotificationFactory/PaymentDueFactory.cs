/*
 * Builds the balance-due notification from a BillingDetailsModel passed as an untyped object. The
 * due date, when present, becomes the right-hand title as a two-digit month/day/year. The caller's
 * action is wrapped, so a null action becomes a harmless no-op.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using Services.Models;
using System;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class PaymentDueFactory : INotificationDataFactory
    {

        #region Methods

        public NotificationModel GetNotification(Action cta, object data)
        {
            // Null data gives a null date and an empty RightTitle. An object of another type
            // throws InvalidCastException on this cast.
            DateTime? currentBillingAmountDueDate = ((BillingDetailsModel)data)?.AmountDueDate;

            return new NotificationModel()
            {
                Title = AppResources.ViewBalanceDueTerm,
                RightTitle = currentBillingAmountDueDate.HasValue ? currentBillingAmountDueDate.Value.ToString("MM/dd/yy") : "",
                Sentence = AppResources.PaymentDueSetenceInfo,
                CTA = new Action(()
                => { cta?.Invoke(); }),
                GoToDetail = false
            };
        }

        #endregion
    }
}
