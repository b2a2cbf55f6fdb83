/*
 * Keeps three values given at construction and interpolates them into the cancellation summary, in
 * order: the policy ending, the cancel date, then the reinstatement amount after a literal dollar
 * sign. Each value is rendered by its own ToString, so T, R and C can be any type, and a null
 * renders as empty text.
 */
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory
{
    public class PolicyCancelledFactory<T, R, C> : INotificationFactory
    {

        private readonly T _fieldT;
        private readonly R _fieldR;
        private readonly C _fieldC;

        public PolicyCancelledFactory(T valueT, R valueR, C valueC)
        {
            _fieldT = valueT;
            _fieldR = valueR;
            _fieldC = valueC;
        }

        #region Methods

        /// <summary>
        /// The wrapping lambda means a null cta still yields a callable CTA that does nothing.
        /// </summary>
        public NotificationModel GetNotification(Action cta)
        {

            return new NotificationModel()
            {
                Title = AppResources.PolicyCanceled,
                Sentence = AppResources.PolicyCanceledRecently,
                Summary = $"Your policy ending in {_fieldT} was canceled on {_fieldR}. ${_fieldC} is the payment amount required to reinstate your policy.",
                CTATitle = AppResources.ClickHerePayment,
                CTA = new Action(()
                => { cta?.Invoke(); })
            };
        }



        #endregion
    }
}
