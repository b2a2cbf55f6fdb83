/*
 * Holds notification state: flags for e-signature, login and reinstatement, the last known
 * cancellation date, and bindable collections of notifications and bell notification types.
 * BuildNotificationViews takes policy, term, reinstatement, e-signature, billing and document data
 * to build notification views.
 */
using AirshipDotNet;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface INotificationTrackingService
    {
        bool ESignSuccess { get; set; }
        bool FullyLoggedIn { get; set; }
        bool ESignDecline { get; set; }
        bool ReinstatementComplete { get; set; }
        DateTime LastKnownCancellationDate { get; set; }
        ObservableCollection<global::Services.Models.NotificationModel> Notifications { get; set; }
        ObservableCollection<NotificationType> BellNotifications { get; set; }
        void BuildRenewalNotificationView(PolicyModel renewTerm);
        void ClearNotifications();
        /// <summary>
        /// Takes the current, renewal and previous terms, both billing details, reinstatement,
        /// e-signature and documents in one call, so every input must be fetched first.
        /// </summary>
        Task BuildNotificationViews(IPolicy policy, PolicyModel renewTerm, PolicyModel prevTerm, ReinstatementDetailsModel reinstateDetail, ESignatureStatusModel eSigStatus, BillingDetailsModel prevBillDetail, Models.BusinessEntity.ListResponse<Shared.Client.Features.Documents.PolicyDocumentModel> documentsResponse, BillingDetailsModel billingDetails);
        void PopulateCurrentTermNotifiactions(IPolicy policy);
        /// <summary>
        /// Has an event-handler signature taking Airship DeepLinkEventArgs, so it can be attached
        /// to that SDK's deep-link event.
        /// </summary>
        void PushNotificationDeepLinkOpened(object sender, DeepLinkEventArgs e);
        Task CheckDeepLinkAndHandleAfterLoginAsync();
    }
}
