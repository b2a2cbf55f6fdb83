/*
 * Builds electronic-signature notifications from app resources: a request whose review button runs
 * the caller's action, and completed and declined notices that carry only a title and sentence.
 */
using System;
using Services.Models;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class EsignatureFactory : INotificationFactory
    {
        /// <summary>
        /// A null cta is allowed, because the wrapper lambda checks it each time it runs.
        /// </summary>
        public NotificationModel GetNotification(Action cta)
        {
            return new NotificationModel()
            {
                Title = AppResources.SignatureRequiredText,
                Sentence = AppResources.ElectronicSignature,
                Summary = AppResources.SignatureRequiredInsurance,
                CTATitle = AppResources.ClickHereToReview,
                CTA = () => { cta?.Invoke(); }
            };
        }

        /// <summary>
        /// Summary, CTATitle and CTA are not set here, so they keep NotificationModel's defaults,
        /// as in the declined notice.
        /// </summary>
        public NotificationModel GetNotificationSignatureCompleted()
        {
            return new NotificationModel()
            {
                Title = AppResources.SignatureCompleteText,
                Sentence = AppResources.SignatureComplete,
            };
        }

        public NotificationModel GetNotificationSignatureDeclined()
        {
            return new NotificationModel()
            {
                Title = AppResources.SignatureDeclinedText,
                Sentence = AppResources.SignatureDeclined,
            };
        }
    }
}
