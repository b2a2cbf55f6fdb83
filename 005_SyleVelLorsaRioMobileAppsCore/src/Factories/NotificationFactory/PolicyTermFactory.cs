/*
 * Produces two fixed notifications from resource strings alone: the current-term notice and the
 * go-paperless enrollment prompt. Neither method reads any state. Each call returns a new model
 * whose CTA wraps the given action, so a null action becomes a no-op.
 */
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class PolicyTermFactory : INotificationFactory
    {

        #region Methods

        public NotificationModel GetNotification(Action cta)
        {
            return new NotificationModel()
            {
                Title = AppResources.ViewCurrentTerm,
                Sentence = AppResources.CurrentTermInfoAttached,
                Summary = AppResources.ConvenienceMessage,
                CTATitle = AppResources.ClickHereCurrentTerm,
                CTA = new Action(()
                => { cta?.Invoke(); })
            };
        }

        /// <summary>
        /// One resource fills both Sentence and Summary, and another fills both Title and CTATitle.
        /// Changing either resource therefore changes two places in the card.
        /// </summary>
        public NotificationModel GetNotificationEnrollInGoPaperless(Action cta) 
        {
            return new NotificationModel()
            {
                Title = AppResources.SignatureGoPaperlessText,
                Sentence = AppResources.SignatureGoPaperless,
                Summary = AppResources.SignatureGoPaperless,
                CTATitle = AppResources.SignatureGoPaperlessText,
                CTA = new Action(()
                => { cta?.Invoke(); })
            };
        }

        #endregion
    }
}
