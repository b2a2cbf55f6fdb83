/*
 * Builds the reinstatement notification and lets each of its four texts be overridden per
 * instance. Each field that is null, empty or whitespace falls back to its own resource string
 * independently. A caller can therefore override just the title and keep the default sentence,
 * summary and button text.
 */
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class ReinstatePolicyFactory : INotificationFactory
    {
        private string _title;
        private string _sentence;
        private string _summary;
        private string _ctaTitle;
        /// <summary>
        /// Leaves all four fields null, so GetNotification returns only the resource defaults.
        /// </summary>
        public ReinstatePolicyFactory()
        {

        }
        public ReinstatePolicyFactory(string title, string sentence, string summary, string ctaTitle)
        {
            _title = title;
            _sentence = sentence;
            _summary = summary;
            _ctaTitle = ctaTitle;
        }


        #region Methods

        /// <summary>
        /// Example: constructed with ("Pay now", " ", null, "Go"), Title and CTATitle use the given
        /// text, while Sentence and Summary take the resource defaults.
        /// </summary>
        public NotificationModel GetNotification(Action cta)
        {
            return new NotificationModel()
            {
                Title = (!string.IsNullOrWhiteSpace(_title)) ? _title : AppResources.ReinstateYourPolicyText,
                Sentence = (!string.IsNullOrWhiteSpace(_sentence)) ? _sentence : AppResources.ReinstateYourPolicyPaymentText,
                Summary = (!string.IsNullOrWhiteSpace(_summary)) ? _summary : AppResources.ReinstateRenewalPolicyText,
                CTATitle = (!string.IsNullOrWhiteSpace(_ctaTitle)) ? _ctaTitle : AppResources.ClickHereReinstatePolicy,
                CTA = new Action(()
                => { cta?.Invoke(); })
            };
        }



        #endregion
    }
}
