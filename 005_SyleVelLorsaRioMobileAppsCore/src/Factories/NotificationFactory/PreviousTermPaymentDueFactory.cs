/*
 * Builds the previous-term balance notification. The summary text is fixed per instance by the
 * constructor, while the due date comes on each call from a BillingDetailsModel passed as object.
 * GoToDetail is turned off for this card.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using Services.Models;
using System;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class PreviousTermPaymentDueFactory : INotificationDataFactory
    {
        /// <summary>
        /// Set once by the constructor and reused for every notification this instance builds; a
        /// null summary is passed through unchanged.
        /// </summary>
        string _summary;
        #region Methods
        public PreviousTermPaymentDueFactory(string summary)
        {
            _summary = summary;
        }
        public NotificationModel GetNotification(Action cta, object data)
        {
            // Null data leads to an empty RightTitle. A value that is not a BillingDetailsModel
            // throws InvalidCastException on the cast.
            DateTime? currentBillingAmountDueDate = ((BillingDetailsModel)data)?.AmountDueDate;

            string rigthTitle = currentBillingAmountDueDate.HasValue ? currentBillingAmountDueDate.Value.ToString("MM/dd/yy") : "";

            return new NotificationModel()
            {
                Title = AppResources.BalanceDuePreviousTerm,
                Summary = _summary,
                RightTitle = rigthTitle,
                Sentence = AppResources.PaymentDuePreviousTerm,
                CTA = new Action(()
                => { cta?.Invoke(); }),
                GoToDetail = false
            };
        }



        #endregion
    }
}
