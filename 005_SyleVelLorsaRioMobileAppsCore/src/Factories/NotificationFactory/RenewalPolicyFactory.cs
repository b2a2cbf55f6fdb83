/*
 * Offers two renewal notifications. One is fixed and built from resource strings. The overload
 * takes its title, sentence and date from the caller, shows the date as a two-digit month/day/year
 * right title, and turns GoToDetail off.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using Services.Models;
using System;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class RenewalPolicyFactory : INotificationFactory
    {

        #region Methods

        public NotificationModel GetNotification(Action cta)
        {
            return new NotificationModel()
            {
                Title = AppResources.ViewRenewalTerm,
                Sentence = AppResources.RenewalPolicyTermInfo,
                Summary = AppResources.ConvenienceMessage,
                CTATitle = AppResources.ClickHereRenewal,
                CTA = new Action(()
                => { cta?.Invoke(); })
            };
        }

        /// <summary>
        /// Because date is a non-nullable DateTime, RightTitle is always filled here, unlike the
        /// payment factories that read a nullable due date.
        /// </summary>
        public NotificationModel GetNotification(PolicyModel renewTerm, string notificationTitle, string notificationSentence, Action cta, DateTime date)
        {
            return new NotificationModel()
            {
                Title = notificationTitle,
                RightTitle = date.ToString("MM/dd/yy"),
                Sentence = notificationSentence,
                CTA = new Action(()
                => { cta?.Invoke(); }),
                GoToDetail = false
            };
        }

        #endregion
    }
}
