/*
 * Keeps two observable lists in step: the notification cards and the bell's kinds, keyed by
 * NotificationType so each kind appears at most once. BuildNotificationViews clears both and
 * rebuilds them from billing, e-signature, reinstatement, renewal, document and paperless data.
 * Flags set from outside (ESignSuccess, ESignDecline, ReinstatementComplete) steer which cards
 * appear. Card actions push view models through the navigation service. Deep links are stored in
 * local state first and acted on only once FullyLoggedIn is true.
 */
using AirshipDotNet;
using Services.Models;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationFactory;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ESign;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    /// <summary>
    /// Builds the notification list and the bell's entries from the policy's current data, one
    /// entry per kind (a rebuild replaces it), and opens a push notification's deep link once the
    /// user is fully logged in.
    /// </summary>
    public class NotificationTrackingService : INotificationTrackingService
    {
        private const string DeepLinkKey = "DeepLink";
        private readonly INavigationService _navigationService;
        private readonly StateManagerContainer _state;
        private readonly IFeatureChecker _featureChecker;
        /// <summary>
        /// Holds the current card for each kind, and is also the lock object that guards every
        /// change to both public lists.
        /// </summary>
        private readonly Dictionary<NotificationType, NotificationModel> _shown = new();

        public NotificationTrackingService(INavigationService navigationService, StateManagerContainer state, IFeatureChecker featureChecker)
        {
            _navigationService = navigationService;
            _state = state;
            _featureChecker = featureChecker;
        }

        public bool ESignSuccess { get; set; }
        public bool FullyLoggedIn { get; set; }
        public bool ESignDecline { get; set; }
        public bool ReinstatementComplete { get; set; }
        public DateTime LastKnownCancellationDate { get; set; }
        public ObservableCollection<NotificationModel> Notifications { get; set; } = new();
        public ObservableCollection<NotificationType> BellNotifications { get; set; } = new();

        /// <summary>
        /// Build calls this as well. Called alone, it adds or replaces the renewal card without
        /// clearing the others, and a null term leaves any existing renewal card in place.
        /// </summary>
        public void BuildRenewalNotificationView(PolicyModel renewTerm)
        {
            if (renewTerm == null)
                return;

            Show(NotificationType.RenewalTerm, NotificationTypeEnum.Renewal, new NotificationModel
            {
                Title = Resources.AppResources.ViewRenewalTerm,
                Sentence = Resources.AppResources.RenewalTermSentence,
                Summary = Resources.AppResources.RenewalPolicyTermInfo,
                CTATitle = Resources.AppResources.ClickHereRenewal,
                CTA = () => _ = _navigationService.PushViewModel<PolicyDetailsViewModel>(renewTerm)
            });
        }

        /// <summary>
        /// Takes the same lock as Show, so a clear never interleaves with an add. C# locks are
        /// reentrant, so Build can call this while it already holds the lock.
        /// </summary>
        public void ClearNotifications()
        {
            lock (_shown)
            {
                _shown.Clear();
                Notifications.Clear();
                BellNotifications.Clear();
            }
        }

        /// <summary>
        /// Each page's listener calls this from the thread pool: one build at a time, so two pages never
        /// change the lists together.
        /// </summary>
        public Task BuildNotificationViews(IPolicy policy, PolicyModel renewTerm, PolicyModel prevTerm, ReinstatementDetailsModel reinstateDetail, ESignatureStatusModel eSigStatus, BillingDetailsModel prevBillDetail, Models.BusinessEntity.ListResponse<PolicyDocumentModel> documentsResponse, BillingDetailsModel billingDetails)
        {
            // Build runs synchronously and returns a completed task, so the lock covers the whole
            // rebuild.
            lock (_shown)
                return Build(policy, renewTerm, prevTerm, reinstateDetail, eSigStatus, prevBillDetail, documentsResponse, billingDetails);
        }

        private Task Build(IPolicy policy, PolicyModel renewTerm, PolicyModel prevTerm, ReinstatementDetailsModel reinstateDetail, ESignatureStatusModel eSigStatus, BillingDetailsModel prevBillDetail, Models.BusinessEntity.ListResponse<PolicyDocumentModel> documentsResponse, BillingDetailsModel billingDetails)
        {
            // Everything is cleared first, so a card whose condition no longer holds disappears.
            // With a null policy the lists end empty.
            ClearNotifications();
            if (policy == null)
                return Task.CompletedTask;

            // The lifted comparison is false for a null billingDetails or a null amount, so no
            // card appears in either case.
            if (billingDetails?.AmountDue > 0)
                Show(NotificationType.PaymentDue, NotificationTypeEnum.Payment,
                    new PaymentDueFactory().GetNotification(() => _ = OpenPaymentsAsync(policy), billingDetails));

            // The amount is formatted as currency in the current culture, e.g. 42.5 gives "$42.50"
            // under en-US. The card's action opens payments for prevTerm.
            if (prevTerm != null && prevBillDetail?.AmountDue > 0)
                Show(NotificationType.PreviousTermBalanceDue, NotificationTypeEnum.Payment,
                    new PreviousTermPaymentDueFactory(prevBillDetail.AmountDue.Value.ToString("C2")).GetNotification(() => _ = OpenPaymentsAsync(prevTerm), prevBillDetail));

            var eSign = new EsignatureFactory();
            // At most one e-sign card appears, with completed winning over declined and either
            // winning over a pending request. For example, ESignSuccess true with Required true
            // shows only the completed card.
            if (ESignSuccess)
                Show(NotificationType.ESignComplete, NotificationTypeEnum.ESign, eSign.GetNotificationSignatureCompleted());
            else if (ESignDecline)
                Show(NotificationType.ESignDeclined, NotificationTypeEnum.ESign, eSign.GetNotificationSignatureDeclined());
            else if (eSigStatus?.Required == true)
                Show(NotificationType.ESign, NotificationTypeEnum.ESign, eSign.GetNotification(() => _ = _navigationService.PushViewModel<ESignWebViewModel>(eSigStatus.Url)));

            if (!ReinstatementComplete && reinstateDetail?.AmountDueToReinstate > 0 && reinstateDetail.CancelationDate.HasValue)
            {
                // Only the last four characters are shown, and Math.Max keeps the start index from
                // going negative. For example, "AB1" stays whole and "AB12345" gives "2345".
                var number = policy.PolicyNumber ?? string.Empty;
                Show(NotificationType.ReinstatementCard, NotificationTypeEnum.Reinstatement,
                    new PolicyCancelledFactory<string, string, string>(number.Substring(Math.Max(0, number.Length - 4)), reinstateDetail.CancelationDate.Value.ToString("MM/dd/yyyy"), reinstateDetail.AmountDueToReinstate.Value.ToString("N2"))
                        .GetNotification(() => _ = _navigationService.PushViewModel<ReinstatementViewModel>(true, false, false)));
            }

            BuildRenewalNotificationView(renewTerm);
            if (documentsResponse?.Items?.Any() == true)
                Show(NotificationType.CurrentPolicy, NotificationTypeEnum.Renewal, new PolicyTermFactory().GetNotification(() =>
                    _ = _navigationService.PushViewModel<PolicyDocumentListViewModel>(new NavModel { Data = documentsResponse.Items.ToList(), Policy = policy })));
            PopulateCurrentTermNotifiactions(policy);
            return Task.CompletedTask;
        }

        /// <summary>
        /// A null policy, or null flags, counts as not allowed. The card passes the contact email,
        /// which may be null, on to the paperless page.
        /// </summary>
        public void PopulateCurrentTermNotifiactions(IPolicy policy)
        {
            if (policy?.Flags?.CanEnrollInPaperlessBilling != true)
                return;

            Show(NotificationType.GoPaperless, NotificationTypeEnum.Paperless, new PolicyTermFactory().GetNotificationEnrollInGoPaperless(() =>
                _ = _navigationService.PushViewModel<GoPaperlessViewModel>(new NavModel { Data = policy.ContactInformation?.EmailAddress, Caller = nameof(NotificationTrackingService) })));
        }

        /// <summary>
        /// The handler returns at once, and the async work it starts is not awaited here.
        /// </summary>
        public void PushNotificationDeepLinkOpened(object sender, DeepLinkEventArgs e) => _ = OpenDeepLinkAsync(e.DeepLink);

        public async Task CheckDeepLinkAndHandleAfterLoginAsync()
        {
            // The stored link is read before the login check, so a link saved while logged out
            // stays stored for a later call after login.
            var deepLink = await _state.Local.GetAsync<string>(DeepLinkKey);
            if (!FullyLoggedIn || string.IsNullOrEmpty(deepLink))
                return;

            // The link is deleted before acting, so it is handled once. Only a link containing
            // OpenPay (in any case) navigates; any other link is dropped.
            await _state.Local.DeleteAsync(DeepLinkKey);
            if (deepLink.Contains(nameof(DeepLinkAction.OpenPay), StringComparison.OrdinalIgnoreCase))
                await OpenPaymentsAsync(null);
        }

        /// <summary>The Payments tab: AutomaticPaymentsView while automatic payments are on (as AppShell builds it), else PaymentsView.</summary>
        private async Task OpenPaymentsAsync(object policy)
        {
            // The flag is checked on each tap, so the page follows the current setting. The string
            // matches WellKnownAppFeatureFlags.EnableAutomaticPayments.
            if (await _featureChecker.IsEnabledAsync("EnableAutomaticPayments"))
                await _navigationService.PushViewModel<AutomaticPaymentsViewModel>(policy);
            else
                await _navigationService.PushViewModel<PaymentsViewModel>(policy);
        }

        private async Task OpenDeepLinkAsync(string deepLink)
        {
            // The link is saved first so that it is kept if the user is not yet logged in; the
            // check that follows runs it at once when the user is.
            await _state.Local.SetAsync(DeepLinkKey, deepLink);
            await CheckDeepLinkAndHandleAfterLoginAsync();
        }

        private void Show(NotificationType bellType, NotificationTypeEnum type, NotificationModel notification)
        {
            lock (_shown)
            {
                // Any existing card of the same kind is taken out of both lists first, so a repeat
                // Show replaces it rather than adding a duplicate. The new card goes to the end of
                // the lists, not to the old card's position.
                if (_shown.Remove(bellType, out var old))
                {
                    Notifications.Remove(old);
                    BellNotifications.Remove(bellType);
                }

                notification.Type = type;
                _shown[bellType] = notification;
                Notifications.Add(notification);
                BellNotifications.Add(bellType);
            }
        }
    }
}
