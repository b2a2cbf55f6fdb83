/*
 * Builds a balance-due notification whose title, message and button text come from app resources,
 * with the summary fixed at construction and reused on each call.
 */
using System;

using Services.Models;

using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class BalanceDueFactory : INotificationFactory
    {
        private string _summary;

        public BalanceDueFactory(string summary)
        {
            _summary = summary;
        }

        /// <summary>
        /// A null cta is allowed: the wrapper lambda checks it each time it runs, so it does
        /// nothing rather than throwing.
        /// </summary>
        public NotificationModel GetNotification(Action cta)
        {
            return new NotificationModel()
            {
                Title = AppResources.BalanceDue,
                Sentence = AppResources.BalanceDueMessage,
                Summary = _summary,
                CTATitle = AppResources.ClickHere,
                CTA = () => { cta?.Invoke(); }
            };
        }
    }
}
