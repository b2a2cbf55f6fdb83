/*
 * Loads the user's default policy and its renewal and previous terms, plus session-stored user,
 * billing and reinstatement data. It keeps the notification views, the bell count and one
 * on-screen notification card in step with that data. Init calls LoadData, which sets the reactive
 * properties. A throttled WhenAny listener then rebuilds the tracking service's notification views
 * from those properties. ShowNotificationCard picks the single card to show through
 * NotificationCardPreference, a static priority table shared by every instance. ID card downloads
 * run in order: cache lookup, job start, then a polling download written to external storage.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reactive;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Authentication;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;
using BillingDetailsResponse = SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails.BillingDetailsModel;
using App = SyleVel.LorsaRio.Maui.App;
using PolicyInfo = SyleVel.LorsaRio.MobileApps.Core.Helpers.PolicyHelpers;
using SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using Microsoft.Maui.ApplicationModel;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels
{
    /// <summary>
    /// Policy base view model for active and inactive policy view models
    /// </summary>
    public class PolicyBaseViewModel : BaseViewModel
    {

        #region Private Fields

        private readonly IMessagingCenterWrapper _messagingCenter;
        private readonly ICoveragesService _coveragesService;
        /// <summary>
        /// These public readonly fields are set once in the constructor, which resolves most of
        /// them through Service&lt;T&gt;().
        /// </summary>
        public readonly IPaymentMethodsService _paymentMethodsService;
        public readonly IApplyPaymentService _applyPaymentService;
        public readonly INotificationTrackingService _notificationService;
        public readonly IEssentialsWrapper _essentialsWrapper;
        public readonly IServiceOrchestrator _serviceOrchestrator;
        public readonly IDocumentsService _documentsService;
        public readonly INetworkCache _networkCache;
        public readonly IFeatureChecker _featureManager;
        private readonly IRoadSideService _roadSideService;
        /// <summary>
        /// Shared ID card feature view model. GetJobID uses it to start a card generation job, and
        /// DownloadIdCard uses it to poll for the finished document.
        /// </summary>
        private readonly SyleVel.LorsaRio.Shared.Client.Features.IdCards.IIdCardsViewModel _idCardsViewModel;
        /// <summary>
        /// Injected service that answers whether a policy, term or vehicle may show an ID card.
        /// CanExecuteIDCard, IsIdCardAllowed, DetectIsSingleIDCardPDF and StartIDCardDownLoad all
        /// consult it.
        /// </summary>
        private readonly IDCardService _idCardSvc;
        /// <summary>
        /// Becomes true once the completed e-signature popup has been shown. After that,
        /// ShowEsignCard returns early for any non-complete event, and nothing in this class sets
        /// it back to false.
        /// </summary>
        private bool _esignComplete = false;

        private ListResponse<PolicyDocumentModel> _documentsResponse;
        private ReactiveCommand<Unit, Unit> _openNotificationsViewCommand;
        private ValueResponse<DownloadIDCardResponse> _downloadedIdCard;
        private IPolicy _policy;
        private PolicyModel _currentTerm;
        private PolicyModel? _previousTerm;
        private PolicyModel _renewalTerm;
        private BillingDetailsResponse _billingDetails;
        private BillingDetailsResponse _previousBillingDetails;
        private BillingDetailsResponse _renewalBillingDetails;
        private List<CoverageModel> _coverages;
        private ReinstatementDetailsModel _reinstatementDetails;
        private AuthenticatedUserModel _authenticatedUserDetails;
        private string? _eSignatureEvent;
        private ESignatureStatusModel _eSignatureStatus;
        private string? _policyCancelledMessage;
        private string? _outstadingBalanceMessage;
        private string? _policyCancelledDeclineReinstatementMessage;
        private bool _reinstate;
        private ObservableCollection<NotificationType> _bellNotifications;
        private bool _showNotifcationBell;
        private string _notificationCount;
        private NotificationCardModel _notificationCard;
        private string _badgeCount;
        private string _loadingText;

        /// <summary>
        /// Holds the latest DownloadAsync response. DownloadIdCard overwrites it on each poll, and
        /// each change raises a notification under this private name.
        /// </summary>
        private ValueResponse<DownloadIDCardResponse> _idCardData
        {
            get => _downloadedIdCard;
            set
            {
                if (Equals(_downloadedIdCard, value))
                    return;

                _downloadedIdCard = value;
                RaisePropertyChanged(nameof(_idCardData));
            }
        }
        #endregion

        #region Public Fields
        /// <summary>
        /// Becomes true only after Init has awaited LoadData, so a false value means the first load
        /// has not finished.
        /// </summary>
        public bool Initialized;
        /// <summary>
        /// LoadData fetches documents only while this is null, so once a response is stored it is
        /// reused across reloads. The notification builders receive it directly rather than through
        /// the WhenAny tuple.
        /// </summary>
        public ListResponse<PolicyDocumentModel> DocumentsResponse
        {
            get => _documentsResponse;
            set
            {
                if (Equals(_documentsResponse, value))
                    return;

                _documentsResponse = value;
                RaisePropertyChanged(nameof(DocumentsResponse));
            }
        }

        /// <summary>
        /// Exposes the feature checker service so views can check feature flags directly.
        /// </summary>
        public IFeatureChecker FeatureManager => _featureManager;

        #endregion

        #region ReactiveUI Observable Properties

        /// <summary>
        /// The current policy at the time of initilization
        /// </summary>
        [Reactive] public IPolicy Policy
        {
            get => _policy;
            set
            {
                // Returning early on an equal value keeps a repeated assignment from raising
                // notifications and from restarting the half-second throttle in
                // StartReactUIListener.
                if (Equals(_policy, value))
                    return;

                this.RaiseAndSetIfChanged(ref _policy, value);

                // CanExecuteIDCard is computed from Policy on each read, so its notification is
                // raised here for bindings to re-query it.
                RaisePropertyChanged(nameof(CanExecuteIDCard));
                RaisePropertyChanged(nameof(Policy));
            }
        }

        /// <summary>
        /// The current term that is active in the UI
        /// </summary>
        [Reactive] public PolicyModel CurrentTerm
        {
            get => _currentTerm;
            set
            {
                if (Equals(_currentTerm, value))
                    return;

                this.RaiseAndSetIfChanged(ref _currentTerm, value);
                RaisePropertyChanged(nameof(CurrentTerm));
            }
        }

        /// <summary>
        /// The previous policy term if one exists
        /// </summary>
        [Reactive] public PolicyModel? PreviousTerm
        {
            get => _previousTerm;
            set
            {
                if (Equals(_previousTerm, value))
                    return;

                this.RaiseAndSetIfChanged(ref _previousTerm, value);

                RaisePropertyChanged(nameof(PreviousTerm));
            }
        }

        /// <summary>
        /// The renewal policy term if one exists
        /// </summary>
        [Reactive] public PolicyModel RenewalTerm
        {
            get => _renewalTerm;
            set
            {
                if (Equals(_renewalTerm, value))
                    return;

                this.RaiseAndSetIfChanged(ref _renewalTerm, value);
                // IsRenewalAvailable is derived from RenewalTerm, so its notification is raised
                // with every renewal term change.
                RaisePropertyChanged(nameof(IsRenewalAvailable));
                RaisePropertyChanged(nameof(RenewalTerm));
            }
        }

        /// <summary>
        /// Billing details for the current term
        /// </summary>
        [Reactive]
        public BillingDetailsResponse BillingDetails
        {
            get => _billingDetails;
            set
            {
                if (Equals(_billingDetails, value))
                    return;

                this.RaiseAndSetIfChanged(ref _billingDetails, value);
                RaisePropertyChanged(nameof(BillingDetails));
            }
        }

        /// <summary>
        /// Billing details for the previous term
        /// </summary>
        [Reactive]
        public BillingDetailsResponse PreviousBillingDetails
        {
            get => _previousBillingDetails;
            set
            {
                if (Equals(_previousBillingDetails, value))
                    return;

                this.RaiseAndSetIfChanged(ref _previousBillingDetails, value);
                RaisePropertyChanged(nameof(PreviousBillingDetails));
            }
        }

        /// <summary>
        /// Billing details for the renewal term
        /// </summary>
        [Reactive]
        public BillingDetailsResponse RenewalBillingDetails
        {
            get => _renewalBillingDetails;
            set
            {
                if (Equals(_renewalBillingDetails, value))
                    return;

                this.RaiseAndSetIfChanged(ref _renewalBillingDetails, value);
                RaisePropertyChanged(nameof(RenewalBillingDetails));
            }
        }

        /// <summary>
        /// Additional coverages for the policy
        /// </summary>
        [Reactive]
        public List<CoverageModel> AdditionalCoverages
        {
            get => _coverages;
            set
            {
                if (Equals(_coverages, value))
                    return;

                this.RaiseAndSetIfChanged(ref _coverages, value);
                RaisePropertyChanged(nameof(AdditionalCoverages));
            }
        }


        /// <summary>
        /// Determines if the policy has a renewal term available or not
        /// </summary>
        [ObservableAsProperty]
        public bool IsRenewalAvailable => RenewalTerm != null;

        #endregion

        #region ID Card Interface

        /// <summary>
        /// Determines if the current term allows ID card downloads or not
        /// </summary>
        [ObservableAsProperty]
        public bool CanExecuteIDCard => _idCardSvc.PolicyAllowsIDCard(Policy);
        #endregion

        #region Reinstatement Interface

        /// <summary>
        /// The reinstatement details for the policy if available
        /// </summary>
        [Reactive]
        public ReinstatementDetailsModel ReinstatementDetails
        {
            get => _reinstatementDetails;
            set
            {
                if (Equals(_reinstatementDetails, value))
                    return;

                this.RaiseAndSetIfChanged(ref _reinstatementDetails, value);
                // ReinstatementIsEligible is derived from these details, so it is re-announced
                // here.
                RaisePropertyChanged(nameof(ReinstatementIsEligible));
                RaisePropertyChanged(nameof(ReinstatementDetails));
            }
        }

        /// <summary>
        /// Determines if a policy is eligible for reinstatement or not
        /// </summary>
        public bool ReinstatementIsEligible => ReinstatementDetails?.IsEligible ?? false;


        #endregion

        #region Interface Data Fields

        /// <summary>
        /// The logged in user
        /// </summary>
        [Reactive]
        public AuthenticatedUserModel AuthUser
        {
            get => _authenticatedUserDetails;
            set
            {
                if (Equals(_authenticatedUserDetails, value))
                    return;

                this.RaiseAndSetIfChanged(ref _authenticatedUserDetails, value);
                RaisePropertyChanged(nameof(AuthUser));
            }
        }

        /// <summary>
        /// String rep. of ESignature Event Result
        /// </summary>
        [Reactive]
        public string? ESignatureEvent
        {
            get => _eSignatureEvent;
            set
            {
                // Ordinal comparison means a value differing only in case still counts as a
                // change.
                if (string.Equals(_eSignatureEvent, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _eSignatureEvent, value);
                RaisePropertyChanged(nameof(ESignatureEvent));
            }
        }

        /// <summary>
        /// Esignature document status
        /// </summary>
        [Reactive]
        public ESignatureStatusModel ESignatureStatus
        {
            get => _eSignatureStatus;
            set
            {
                if (Equals(_eSignatureStatus, value))
                    return;

                this.RaiseAndSetIfChanged(ref _eSignatureStatus, value);
                RaisePropertyChanged(nameof(ESignatureStatus));
            }
        }

        /// <summary>
        /// The policy cancelled message content
        /// </summary>
        [Reactive]
        public string? PolicyCancelledMessage
        {
            get => _policyCancelledMessage;
            set
            {
                if (string.Equals(_policyCancelledMessage, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _policyCancelledMessage, value);
                RaisePropertyChanged(nameof(PolicyCancelledMessage));
            }
        }

        /// <summary>
        /// Outstanding balance message content
        /// </summary>
        [Reactive]
        public string? OutstandingBalanceMessage
        {
            get => _outstadingBalanceMessage;
            set
            {
                if (string.Equals(_outstadingBalanceMessage, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _outstadingBalanceMessage, value);
                RaisePropertyChanged(nameof(OutstandingBalanceMessage));
            }
        }

        /// <summary>
        /// The policy cancelled message content for when they Decline to Reinstate
        /// </summary>
        [Reactive]
        public string? PolicyCancelledDeclineReinstatementMessage
        {
            get => _policyCancelledDeclineReinstatementMessage;
            set
            {
                if (string.Equals(_policyCancelledDeclineReinstatementMessage, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _policyCancelledDeclineReinstatementMessage, value);
                RaisePropertyChanged(nameof(PolicyCancelledDeclineReinstatementMessage));
            }
        }

        /// <summary>
        /// Triggers a "messy" Reinstatement Flow.
        /// </summary>
        [Reactive]
        public bool Reinstate
        {
            get => _reinstate;
            set
            {
                // LoadData sets this for cancelled policies only: true when the details are
                // eligible or show an outstanding balance above zero.
                if (_reinstate == value)
                    return;

                this.RaiseAndSetIfChanged(ref _reinstate, value);
                RaisePropertyChanged(nameof(Reinstate));
            }
        }

        private bool _showBadge;
        public bool ShowBadge
        {
            get => _showBadge;
            set
            {
                if (_showBadge == value)
                    return;

                _showBadge = value;
                RaisePropertyChanged(nameof(ShowBadge));
            }
        }

        private bool _notificationCardIsVisible = false;

        private bool _NotificationCardIsVisible
        {
            get => _notificationCardIsVisible;
            set
            {
                if (_notificationCardIsVisible == value)
                    return;

                _notificationCardIsVisible = value;
                RaisePropertyChanged(nameof(NotificationCardIsVisible));
                RaisePropertyChanged(nameof(_NotificationCardIsVisible));
            }
        }

        /// <summary>
        /// Public face of the private _NotificationCardIsVisible. That private setter raises
        /// notifications under both names, so bindings see one change per real transition.
        /// </summary>
        public bool NotificationCardIsVisible
        {
            get => _NotificationCardIsVisible;
            set
            {
                if (NotificationCardIsVisible == value)
                    return;

                _NotificationCardIsVisible = value;
                RaisePropertyChanged(nameof(NotificationCardIsVisible));
            }
        }

        #endregion

        #region Bell Notifications

        // Used to generate the list items for the bell notification center
        [Reactive]
        public ObservableCollection<NotificationType> BellNotifications
        {
            // Starts as the tracking service's collection (set in StartReactUIListener).
            // LoadBellNotificationsFromTrackingService reads this property to compute the bell
            // state.
            get => _bellNotifications;
            set
            {
                if (Equals(_bellNotifications, value))
                    return;

                this.RaiseAndSetIfChanged(ref _bellNotifications, value);
                RaisePropertyChanged(nameof(BellNotifications));
            }
        }

        // Determines if we show the bell with a badge or not
        [Reactive]
        public bool ShowNotificationsBell
        {
            // Set by LoadBellNotificationsFromTrackingService to whether BellNotifications has any
            // entries.
            get => _showNotifcationBell;
            set
            {
                if (_showNotifcationBell == value)
                    return;

                this.RaiseAndSetIfChanged(ref _showNotifcationBell, value);
                RaisePropertyChanged(nameof(ShowNotificationsBell));
            }
        }

        [Reactive]
        public string NotificationCount
        {
            // Text form of the bell item count, also set by
            // LoadBellNotificationsFromTrackingService.
            get => _notificationCount;
            set
            {
                if (string.Equals(_notificationCount, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _notificationCount, value);
                RaisePropertyChanged(nameof(NotificationCount));
            }
        }

        [Reactive]
        public NotificationCardModel NotificationCard
        {
            // The card the view shows. ShowNotificationCard and its Show*Card helpers replace it,
            // and a null value goes with NotificationCardIsVisible being false.
            get => _notificationCard;
            set
            {
                if (Equals(_notificationCard, value))
                    return;

                this.RaiseAndSetIfChanged(ref _notificationCard, value);
                RaisePropertyChanged(nameof(NotificationCard));
            }
        }

        /// <summary>
        /// Holds the value of the badge o the profile icon.
        /// </summary>
        [Reactive]

        public string BadgeCount
        {
            get => _badgeCount;
            set
            {
                if (string.Equals(_badgeCount, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _badgeCount, value);
                RaisePropertyChanged(nameof(BadgeCount));
            }
        }

        [Reactive]
        public string LoadingText
        {
            get => _loadingText;
            set
            {
                if (string.Equals(_loadingText, value, StringComparison.Ordinal))
                    return;

                this.RaiseAndSetIfChanged(ref _loadingText, value);
                RaisePropertyChanged(nameof(LoadingText));
            }
        }

        public ReactiveCommand<Unit, Unit> OpenNotificationsViewCommand
        {
            // Built in the constructor; executing it pushes NotificationsViewModel onto the
            // navigation stack.
            get => _openNotificationsViewCommand;
            set
            {
                if (Equals(_openNotificationsViewCommand, value))
                    return;

                _openNotificationsViewCommand = value;
                RaisePropertyChanged(nameof(OpenNotificationsViewCommand));
            }
        }

        /// <summary>
        /// Holds the current known state of local Policy Notification Preferences.
        /// </summary>
        private static class NotificationCardPreference
        {
            /// <summary>
            /// Priority per notification type, filled once on first use. It is static, so it is
            /// shared by every instance for the life of the process.
            /// </summary>
            private static readonly Dictionary<NotificationType, int> _recordsWithPriorities = new();
            /// <summary>
            /// Stays true until the first MarkCurrentDisplay or IsTopPriority call runs
            /// InitializePreferences.
            /// </summary>
            private static bool _isNotInitialized = true; // this is the order of precedence for what card shows
            public static NotificationType CurrentNotificationCard { get; private set; } = NotificationType.PaymentDue;
            /// <summary>
            /// -1 means no card has been marked yet. Every registered type scores at least 1, so
            /// after ClearData IsTopPriority is true for every type.
            /// </summary>
            private static int _currentCardPriority = -1;



            /// <summary>
            /// Records the card now shown and its priority. IsTopPriority then fails for
            /// lower-priority types. For example, after marking ESign (300), PaymentDue (100) and
            /// PolicyExpired (200) fail, while RoadsideInProgress (400) and ESignPastDue (300, an
            /// equal score) still pass.
            /// </summary>
            public static void MarkCurrentDisplay(NotificationType ntype)
            {
                if (_isNotInitialized)
                    InitializePreferences();

                CurrentNotificationCard = ntype;
                _currentCardPriority = _recordsWithPriorities.ContainsKey(ntype) ? _recordsWithPriorities[ntype] : -1;
            }

            public static Boolean IsTopPriority(NotificationType ntype)
            {
                if (_isNotInitialized)
                    InitializePreferences();

                // The comparison is >=, so a type with the same score as the marked card may
                // replace it. The 0 fallback applies only to values with no entry, since the loop
                // in InitializePreferences registers every declared enum member.
                return (_recordsWithPriorities.ContainsKey(ntype) ? _recordsWithPriorities[ntype] : 0) >= _currentCardPriority;
            }

            /// <summary>
            /// Resets only the marker, not the table, so each ShowNotificationCard pass starts with
            /// every type eligible.
            /// </summary>
            public static void ClearData()
            {
                CurrentNotificationCard = NotificationType.PaymentDue;
                _currentCardPriority = -1;
            }

            /// <summary>
            /// The flag is cleared first, and TryAdd skips keys already present, so the table is
            /// filled once. Ranks: roadside 400; e-sign types 300; reinstatement, expired and
            /// new-quote 200; payment due 100.
            /// </summary>
            private static void InitializePreferences()
            {
                _isNotInitialized = false;
                _recordsWithPriorities.TryAdd(NotificationType.RoadsideInProgress, 400);    // RSA (Road) In Progress
                _recordsWithPriorities.TryAdd(NotificationType.ESignNoDaysLeft, 300);       // Last Day for Esign
                _recordsWithPriorities.TryAdd(NotificationType.ESignPastDue, 300);          // Last Esign Day Past
                _recordsWithPriorities.TryAdd(NotificationType.ESign, 300);                 // Esign available

                _recordsWithPriorities.TryAdd(NotificationType.ReinstatementCard, 200);     // Reinstatement Flags Server Set
                _recordsWithPriorities.TryAdd(NotificationType.PolicyExpired, 200);         // Policy Expired
                _recordsWithPriorities.TryAdd(NotificationType.ReinstatementEligable, 200); // Reinstatement is eligable
                _recordsWithPriorities.TryAdd(NotificationType.ReinstatementCancelled, 200);// Reinstatement is eligable but cancelled
                _recordsWithPriorities.TryAdd(NotificationType.GetNewQuote, 200);           // Reinstatement is Cancelled, is Agency-written, show them a ET

                _recordsWithPriorities.TryAdd(NotificationType.PaymentDue, 100);            // Balance is available

                // Every other enum member gets 1. That is enough to pass IsTopPriority after
                // ClearData, but any ranked card marked earlier beats it.
                foreach (NotificationType enumvalue in Enum.GetValues(typeof(NotificationType)).Cast<NotificationType>())
                {
                    if (_recordsWithPriorities.ContainsKey(enumvalue))
                        continue;

                    // 1 is the lowest score for records that have not been specifically added above
                    _recordsWithPriorities.TryAdd(enumvalue, 1);
                }
            }
        }

        #endregion Bell Notifications

        #region Constructor

        /// <inheritdoc />
        public PolicyBaseViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc)
            : base(l, essentials, p, n, m, c)
        {
            // Only the ID card service and the messaging wrapper come from parameters. The
            // remaining services are resolved from the container through Service<T>().
            _idCardSvc = idc;
            _notificationService = Service<INotificationTrackingService>();
            _essentialsWrapper = essentials;
            _serviceOrchestrator = Service<IServiceOrchestrator>();
            _paymentMethodsService = Service<IPaymentMethodsService>();
            _applyPaymentService = Service<IApplyPaymentService>();
            _documentsService = Service<IDocumentsService>();
            _networkCache = Service<INetworkCache>();
            _coveragesService = Service<ICoveragesService>();
            _messagingCenter = m;
            _featureManager = Service<IFeatureChecker>();
            _roadSideService = Service<IRoadSideService>();
            _idCardsViewModel = Service<SyleVel.LorsaRio.Shared.Client.Features.IdCards.IIdCardsViewModel>();

            OpenNotificationsViewCommand = ReactiveCommand.CreateFromTask(async () =>
            {
                await _navigationService.PushViewModel<NotificationsViewModel>();
            });
            // The guard avoids registering this recipient twice for the same message type, which
            // the messenger rejects. This registration is not removed by MessageListenersStop, so
            // it stays active while the instance is alive.
            if (!WeakReferenceMessenger.Default.IsRegistered<EventDrivenUpdate>(this))
            {
                WeakReferenceMessenger.Default.Register<EventDrivenUpdate>(this, async (r, a) =>
                {
                    // Only the "EventUpdatePaymentData" text is acted on. It is forwarded as
                    // PolicyBaseUpdated with the same text before the data reload starts.
                    if (a.Value == "EventUpdatePaymentData")
                    {
                        WeakReferenceMessenger.Default.Send(new PolicyBaseUpdated("EventUpdatePaymentData"));
                        await LoadData();
                    }
                });
            }
            // Must run after the services above are assigned, because it reads
            // _notificationService immediately.
            StartReactUIListener();
        }
        #endregion

        #region Observable Propery Management

        private void StartReactUIListener()
        {
            // Load the already present and prebuilt data
            BellNotifications = _notificationService.BellNotifications;

            // Watches eight properties as one tuple. WhenAny emits the current values on
            // subscription and then on each change. Throttle waits for half a second of quiet, so
            // LoadData's burst of setters leads to one rebuild using the last values. That delay
            // runs on the Rx default scheduler, so the handler runs off the UI thread.
            IDisposable throttled = this.WhenAny(
                x => x.Policy,
                x => x.RenewalTerm,
                x => x.PreviousTerm,
                x => x.ReinstatementDetails,
                x => x.ESignatureStatus,
                x => x.BillingDetails,
                x => x.PreviousBillingDetails,
                x => x.RenewalBillingDetails,
                (
                    Policy,
                    renewalterm,
                    previousterm,
                    reinstatementdetails,
                    esignstatus,
                    d,
                    d2,
                    d3
                )
                =>
                Tuple.Create(
                    Policy.Value,
                    renewalterm.Value,
                    previousterm.Value,
                    reinstatementdetails.Value,
                    esignstatus.Value,
                    d.Value,
                    d2.Value,
                    d3.Value
                )).Where(y => y is not null).Throttle(TimeSpan.FromSeconds(.5)).Subscribe(async values =>

                {
                    // Until the tracking service reports a full login, changes are ignored;
                    // nothing queues them for later.
                    if (_notificationService.FullyLoggedIn)
                    {
                        // Item6 is BillingDetails and Item7 is PreviousBillingDetails, placed in
                        // the same argument order RebuildNotifications uses. Item8 (renewal
                        // billing) is not passed, and a change to DocumentsResponse alone does not
                        // trigger this call.
                        await _notificationService.BuildNotificationViews(
                            values.Item1,
                            values.Item2,
                            values.Item3,
                            values.Item4,
                            values.Item5,
                            values.Item7,
                            DocumentsResponse,
                            values.Item6);

                        // Refreshes the bell flag and count; that method marshals to the main
                        // thread itself.
                        LoadBellNotificationsFromTrackingService();
                    }
                });
        }

        #endregion

        #region Life-Cycle Functions
        /// <summary>
        /// The base init runs first, then the full load; Initialized is only set if LoadData
        /// completes without throwing.
        /// </summary>
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            await LoadData();
            Initialized = true;
        }

        /// <summary>
        /// Registered on ViewIsAppearing and removed on ViewIsDisappearing, so e-sign results are
        /// only handled while the view is on screen.
        /// </summary>
        private void MessageListenersStart()
        {
            if (!WeakReferenceMessenger.Default.IsRegistered<PolicyBaseViewModelMessage>(this))
            {
                WeakReferenceMessenger.Default.Register<PolicyBaseViewModelMessage>(this, async (r, m) =>
                {
                    if (m.Value == "ESignResultUpdated")
                    {
                        string e = m.Event;
                        // Decline detection ignores case and matches any event containing
                        // "decline"; success needs the exact text "SignComplete". For example,
                        // "SignDeclined" sets ESignDecline and leaves the card visible.
                        bool declined = e.ToLower().Contains("decline");
                        bool success = e == "SignComplete";

                        if (declined)
                            _notificationService.ESignDecline = true;

                        if (success)
                            _notificationService.ESignSuccess = true;

                        // The card is hidden only on success. The rebuild then reloads all data
                        // and chooses a fresh card.
                        NotificationCardIsVisible = !success;
                        await RebuildNotifications();
                    }
                });
            }
        }

        private void MessageListenersStop()
        {
            if (WeakReferenceMessenger.Default.IsRegistered<PolicyBaseViewModelMessage>(this))
            {
                WeakReferenceMessenger.Default.Unregister<PolicyBaseViewModelMessage>(this);
            }
        }

        /// <summary>
        /// Policy and its renewal and previous terms load first. Session values then load in
        /// parallel, followed by the derived pieces: coverages, e-check flag, e-signature,
        /// reinstatement messages and documents. Each property set here can restart the WhenAny
        /// throttle, which rebuilds notifications half a second after the last change.
        /// </summary>
        private async Task LoadData()
        {
            Policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
            if (Policy is not null)
            {
                // The policy number is stored on the static helper before the term lookups made
                // through that same helper.
                SyleVel.LorsaRio.MobileApps.Core.Helpers.PolicyHelpers.PolicyNumber = Policy.PolicyNumber;

                RenewalTerm = await PolicyInfo.GetPolicyByTerm(PolicyTerm.Renewal);
                PolicyModel? previousTerm = await PolicyInfo.GetPolicyByTerm(PolicyTerm.Previous);
                PreviousTerm = previousTerm ?? null;
            }

            // All five session reads start before any is awaited. If one faults, WhenAll rethrows
            // and none of the five properties is assigned.
            Task<AuthenticatedUserModel> userDetails = _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
            Task<ReinstatementDetailsModel> reinstatementState = _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel>("ReinstatementState");
            Task<BillingDetailsModel> billingState = _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(PolicyTerm.Current));
            Task<BillingDetailsModel> previousBillingState = _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(PolicyTerm.Previous));
            Task<BillingDetailsModel> renewalBillingState = _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(PolicyTerm.Renewal));
            await Task.WhenAll(userDetails, billingState, previousBillingState, renewalBillingState, reinstatementState);
            // The tasks are already complete after WhenAll, so these awaits only unwrap results.
            AuthUser = await userDetails;
            ReinstatementDetails = await reinstatementState;
            BillingDetails = await billingState;
            PreviousBillingDetails = await previousBillingState;
            RenewalBillingDetails = await renewalBillingState;
            // Without a default policy, only the user, reinstatement and billing properties
            // change; coverages, messages and documents keep their earlier values.
            if (Policy is not null)
            {
                // Setting... the current term
                CurrentTerm = Policy.AsPolicy();

                // Additional Coverages
                if (App.IsBrandBelmeTo || App.IsBrandJALTARIX)
                {
                    // Only the Belme-To and JALTARIX brands fetch ancillary coverages. A failed or
                    // empty response leaves AdditionalCoverages as it was.
                    ValueResponse<CoveragesModel> coverageCalls = await _coveragesService.GetActiveCoveragesAsync(Policy.PolicyId);
                    if (coverageCalls is not null && coverageCalls.Successful && coverageCalls.Value is not null)
                    {
                        AdditionalCoverages = coverageCalls.Value.Ancillary;
                    }
                }

                // The first associated policy with SubProduct "TMED" supplies a telemedicine
                // coverage, which is relabelled and appended to AdditionalCoverages.
                AssociatedPolicyModel? tmed = Policy.AsPolicy()?.AssociatedPolicies.Where(p => p.SubProduct == "TMED").FirstOrDefault();
                CoverageModel? tmedCoverage = null;
                if (tmed is not null && tmed.Coverages is not null && tmed.Coverages.Any())
                {
                    tmedCoverage = tmed.Coverages.FirstOrDefault();
                    tmedCoverage.FriendlyName = "Telemedicine Powered by DialCare";
                    // Limit mapping: "ConsultFee0" becomes "$0 Consultation Fee". A value that is
                    // already "$0 Consultation Fee" stays. Anything else, including null, becomes
                    // "$20 Consultation Fee".
                    if (tmedCoverage.Limit == "ConsultFee0")
                    {
                        tmedCoverage.Limit = "$0 Consultation Fee";
                    }
                    else if (tmedCoverage.Limit != "ConsultFee0" && tmedCoverage.Limit != "$0 Consultation Fee")
                    {
                        tmedCoverage.Limit = "$20 Consultation Fee";
                    }
                    // A null or empty list is replaced with a new list. A non-empty list is kept
                    // and changed through Add, which raises no AdditionalCoverages property
                    // notification.
                    AdditionalCoverages = AdditionalCoverages is not null && AdditionalCoverages.Any() ? AdditionalCoverages : new List<CoverageModel>();
                    AdditionalCoverages.Add(tmedCoverage);
                }

                // A null flag counts as false. The result is stored in the session under
                // "ECheckPaymentCacheName" on every load.
                bool isECheckPaymentAllowed = Policy.Flags.IsECheckPaymentAllowed == true;
                await _stateManagerContainer.Session.SetAsync("ECheckPaymentCacheName", isECheckPaymentAllowed);

                if (Policy is not null)
                {
                    // Started on the thread pool and not awaited, so ESignatureStatus may be set
                    // after LoadData returns; its setter then feeds the WhenAny pipeline.
                    Task.Run(ESignature);
                }

                // Builds notification for cards -- Reinstatement card first
                if (Policy is not null && ((Policy.Flags?.IsCancelled ?? false) || Policy.Status.Contains("Cancelled") || Policy.Status.Contains("Canceled")))
                {
                    // The network is asked for reinstatement details only when the session had
                    // none. A successful result is written back to the session, so the next
                    // LoadData reads it from there.
                    if (ReinstatementDetails == null)
                    {
                        ValueResponse<ReinstatementDetailsModel>? reinstatementCalls = await _networkCache.GetReinstatementDetailsAsync(Policy.PolicyNumber);
                        if (reinstatementCalls is not null && reinstatementCalls.Successful && reinstatementCalls.Value is not null)
                        {
                            ReinstatementDetails = reinstatementCalls.Value;
                            await _stateManagerContainer.Session.SetAsync("ReinstatementState", ReinstatementDetails);
                        }
                    }
                    // A null balance compares as not greater than zero, so missing details give
                    // false.
                    Reinstate = (ReinstatementDetails?.IsEligible ?? false) || ReinstatementDetails?.OutstandingBalance > 0;

                    // The cancellation date falls back to now when absent. The tracking service
                    // prefers the reinstatement effective date over it.
                    DateTime evalDate = Policy?.CancellationDate ?? DateTime.Now;
                    _notificationService.LastKnownCancellationDate = ReinstatementDetails?.ReinstatementEffectiveDate ?? evalDate;

                    // Invariant culture keeps the MM/dd/yyyy shape and '/' separators whatever the
                    // device locale.
                    string eventDate = evalDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

                    // AmountDueToReinstate is interpolated with default formatting, and an empty
                    // value leaves a bare "$". The decline message converts OutstandingBalance to
                    // decimal, where null gives 0, and rounds it to 2 places. For example, 123.456
                    // becomes 123.46.
                    PolicyCancelledMessage = $"This policy was cancelled on {eventDate}. A payment amount of ${ReinstatementDetails?.AmountDueToReinstate} is required to reinstate this policy.";
                    PolicyCancelledDeclineReinstatementMessage = $"This policy was canceled on {eventDate}. If you choose not to reinstate it, please make sure to pay your outstanding balance of ${decimal.Round(Convert.ToDecimal(ReinstatementDetails?.OutstandingBalance), 2)}";
                }

                // Load Policy Ducuments if not already there.
                if (DocumentsResponse is null && Policy is not null)
                {
                    // The session flag "DisplayRenewalPolicy" chooses whether the renewal term or
                    // the current term supplies the documents.
                    IPolicy renewalOrCurrentPolicy = await _stateManagerContainer.Session.GetAsync<bool>("DisplayRenewalPolicy") ? RenewalTerm : CurrentTerm;
                    ListResponse<PolicyDocumentModel> documentCalls = await _networkCache.GetPolicySummaryDocumentsAsync(renewalOrCurrentPolicy);
                    DocumentsResponse = documentCalls;

                    // The renewal notification is built only in the load that first fetches
                    // documents, and only for a renewal whose status is exactly "Policy Pending".
                    if (RenewalTerm?.Status == "Policy Pending")
                    {
                        MainThread.BeginInvokeOnMainThread(BuildRenewalNotificationView);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the main thread. It builds the renewal entry, then the current term entries, and
        /// then refreshes the bell state.
        /// </summary>
        private void BuildRenewalNotificationView()
        {
            _notificationService.BuildRenewalNotificationView(RenewalTerm);
            _notificationService.PopulateCurrentTermNotifiactions(Policy);
            LoadBellNotificationsFromTrackingService();
        }

        /// <summary>
        /// Reformats the first number in a cost string as local currency. Input that already ends
        /// with the suffix, or starts with "$" when no suffix is given, is returned unchanged. For
        /// example, in en-US "1000 per month" becomes "$1,000 per month", and "1500.50" with suffix
        /// "deductible" becomes "$1,500.50 deductible". Null input becomes "".
        /// </summary>
        public string FormatCost(string rawValue, string suffixValue = "")
        {
            if (string.IsNullOrEmpty(rawValue))
            {
                rawValue = "";
            }
            var hasSuffix = !string.IsNullOrEmpty(suffixValue);
            if ((hasSuffix && rawValue.EndsWith(suffixValue)) || (!hasSuffix && rawValue.StartsWith("$")))
            {
                return rawValue;
            }
            // The pattern needs at least two characters, so a single digit such as "5" finds no
            // match and the input comes back unchanged. The lazy dot still takes a decimal part
            // when digits follow it: "1500.50" is matched whole.
            string extractedValue = Regex.Match(rawValue, @"\$?[0-9,]+\.??\d+").Value;
            if (string.IsNullOrEmpty(extractedValue) || extractedValue.StartsWith("$"))
                return rawValue;
            // The parse result is not checked; a failed parse leaves 0, which formats as the
            // currency zero.
            decimal.TryParse(extractedValue, out decimal parsedCost);
            string newValue = parsedCost.ToString("C", CultureInfo.CurrentCulture);
            // Whole amounts lose ".00" ("$1,000.00" becomes "$1,000"), but only in cultures whose
            // currency format ends that way.
            if (newValue.EndsWith(".00"))
                newValue = newValue.Remove(newValue.Length - 3);
            if (string.IsNullOrEmpty(newValue))
                return rawValue;
            // Replace swaps every occurrence of the matched text, not only the first.
            newValue = rawValue.Replace(extractedValue, newValue);

            if (!string.IsNullOrEmpty(suffixValue))
            {
                newValue = newValue + " " + suffixValue;
            }
            return newValue;
        }

        /// <summary>
        /// The e-signature status is saved to the session before the listener starts, so e-sign
        /// handling can read it from there. As async void, exceptions here are not returned to the
        /// caller.
        /// </summary>
        public override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            if (ESignatureStatus is not null)
            {
                await _stateManagerContainer.Session.SetAsync("ESignatureStatusModel", ESignatureStatus);
            }
            LoadBellNotificationsFromTrackingService();

            MessageListenersStart();
        }

        public override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);

            // Unregistering here pairs with MessageListenersStart, so e-sign messages sent while
            // the view is hidden are not handled.
            MessageListenersStop();
        }

        // examines Diststribution, Coverages, and subproduct to determine whether Policy should show - 
        // the idCardAction and the idCard tile.  If the Policy/Vehicle does not have idCard allowed, just show
        // the dropped down list of docs.
        public async Task<bool> IsIdCardAllowed(PolicyModel policyTerm, Boolean showDialog = true)
        {
            // The answer comes only from the ID card service. The popup below never changes the
            // returned value.
            IPolicy _policy = policyTerm;
            bool idCardAllowed = _idCardSvc.PolicyAllowsIDCard(_policy);
            // A policy with no ID card shows the RV/trailer popup only outside the Encompass
            // brand, when showDialog is true, and when an RV vehicle or RV policy type is found.
            if (!idCardAllowed && !SyleVel.LorsaRio.Maui.App.IsBrandEncompass) // Encompass idcards should not show "coming soon" - They are intented to not be available
            {
                // The following type codes only show for Direct, but seemed unnessary to check that
                string[] rvTypes = SyleVel.LorsaRio.Shared.Client.Core.Constants.RecreationalVehicleProducts;
                // Removed vehicles are ignored; any remaining vehicle whose Type is in the shared
                // RV product list counts.
                bool vehiclesContainRV = policyTerm.Vehicles.Where(a => !a.IsRemoved && rvTypes.Contains(a.Type)).Any();
                bool PolicyIsRvTrailer = (_policy.FriendlyType == "RV"); // These policies won't have vehicles, but should still show the popup

                if (showDialog && (vehiclesContainRV || PolicyIsRvTrailer))
                {
                    await _popupHelper.ShowPopup(new PopUpConfigModel
                    {
                        Title = SyleVel.LorsaRio.MobileApps.Core.Resources.AppResources.NoIDCardPopupTitle,
                        Description = SyleVel.LorsaRio.MobileApps.Core.Resources.AppResources.NoIDCardPopupDescriptionForRVTrailers,
                        DescriptionTextType = Microsoft.Maui.TextType.Text,
                        ButtonMode = PopUpButtonMode.OneButton,
                        AllowBackgroundTapToClose = true,
                        AcceptButtonTitle = SyleVel.LorsaRio.MobileApps.Core.Resources.AppResources.OkButtonText,
                        AcceptAction = () =>
                        {
                            HidePopup();
                        }
                    });
                }
            }
            return idCardAllowed;
        }

        /// <summary>
        /// Starts at true. For products other than "CV", any vehicle returned by
        /// FilterWatercraftVehicles that cannot show an ID card, or that IsRV matches, makes it
        /// false. For example, a second vehicle of type "TTCO" ends the loop with false.
        /// </summary>
        public bool DetectIsSingleIDCardPDF(PolicyModel policyTerm)
        {
            bool singleCardPDF = true;
            var watercraftVehicles = policyTerm?.Vehicles?.FilterWatercraftVehicles();

            if (!policyTerm.Product.Equals("CV") && watercraftVehicles is not null && watercraftVehicles.Count > 0)
            {
                foreach (VehicleModel vehicle in watercraftVehicles)
                {
                    bool idcardAllowed = _idCardSvc.VehicleCanShowID(policyTerm, vehicle);
                    bool isRV = IsRV(vehicle);
                    if (!idcardAllowed || isRV)
                    {
                        singleCardPDF = false;
                        break;
                    }
                }
            }
            // The result is also stored in a static on IDCardService, where it holds until the
            // next call, whichever policy that call is for.
            Services.IDCardService.IsSingleIDCardPDF = singleCardPDF;
            return singleCardPDF;
        }

        /// <summary>
        /// ConfirmIDCards Action 
        /// </summary>
        /// <param name="policyTerm"></param>
        /// <param name="vehicle"></param>
        /// <returns> Returns the path to external storage where DoD cached the file, or an empty string.
        /// </returns>
        public async Task<string> StartIDCardDownLoad(PolicyModel policyTerm, VehicleModel vehicle = null)
        {
            // Order: the service gate, then vehicle choice, file name, cache lookup, job start and
            // finally the polling download. A failed gate or no usable vehicle returns an empty
            // string with no download.
            string downloadedAndCachedFilePath = string.Empty;
            if (!_idCardSvc.CanShowIDCardButton(policyTerm)) return string.Empty;

            // Null unit number defaults to watercraft... maybe not the best defualt
            if (vehicle is null)
                vehicle = policyTerm?.Vehicles?.FilterWatercraftVehicles().FirstOrDefault();

            //Get the cached id card or file path from external storage
            if (vehicle is not null)
            {
                IFileService fileService = App.Services.GetService<IFileService>()!;

                // By default, all policies user should see the single id card. 
                int unitNumber = 0;
                // A null unit number keeps 0, which GetIDCardFileName names "all".
                if (vehicle?.UnitNumber is not null)
                    unitNumber = vehicle.UnitNumber.GetValueOrDefault();

                // The file name holds the unit asked for, so each unit's card is cached apart.
                string idFileName = GetIDCardFileName(policyTerm, unitNumber);

                // A cached file for the same policy, endorsement and unit is returned without
                // contacting the server.
                downloadedAndCachedFilePath = await GetCacheIfAvailable(idFileName, fileService);

                if (!string.IsNullOrEmpty(downloadedAndCachedFilePath))
                    return downloadedAndCachedFilePath;

                // The job must be started before DownloadIdCard polls for it. Failures are logged
                // inside GetJobID and swallowed, so the download is still attempted.
                await GetJobID(policyTerm, vehicle);

                downloadedAndCachedFilePath = string.Empty;
                downloadedAndCachedFilePath = await DownloadIdCard(policyTerm, vehicle, idFileName, unitNumber, fileService);

            }
            return downloadedAndCachedFilePath;
        }

        private async Task<string> GetCacheIfAvailable(string idFileName, IFileService fileService)
        {
            // The path is plain concatenation, so it equals a written file's path only if
            // ExternalFilePath already ends with a separator.
            string externalStoragePath = fileService.ExternalFilePath;
            string expectedResult = externalStoragePath + idFileName;
            bool isIdCardCached = await fileService.FileExists(expectedResult);
            return isIdCardCached ? expectedResult : string.Empty;
        }

        private async Task GetJobID(PolicyModel policyTerm, VehicleModel vehicle)
        {
            string jobID = string.Empty;
            try
            {
                // A missing unit number is sent as 0. A null response, a null job id or an empty
                // Guid stores nothing, leaving any earlier "IDCardJobID" session value in place.
                ValueResponse<GeneratedIdCardModel> response = await _idCardsViewModel.InitializeAsync(policyTerm, vehicle?.UnitNumber ?? 0);
                Guid? jId = response?.Value?.JobId;
                if (jId.HasValue && jId != Guid.Empty)
                    jobID = jId.ToString();

                if (!string.IsNullOrEmpty(jobID))
                    await _stateManagerContainer.Session.SetAsync("IDCardJobID", jobID);
            }
            catch (Exception e)
            {
                LoggingService.LogException(e, null, true);
            }
        }

        private async Task<string> DownloadIdCard(PolicyModel policyTerm, VehicleModel vehicle, string idFileName, int unitNumber, IFileService fileService)
        {
            var downloadedAndCachedFilePath = String.Empty;
            try
            {
                // With no network, nothing is requested or logged, and an empty path is returned.
                if (HasNetworkConnection)
                {
                    //Call id card endpoint , to download
                    int serverPollCount = 120; //up to 10 minutes of polling
                    int delayPerInterval = 5000;
                    string NotFoundResultMessage = SharedStrings.Get("DownloadIdCard:JobIDMissing");

                    _idCardData = await _idCardsViewModel.DownloadAsync(policyTerm, unitNumber);
                    // Polling continues while no document bytes have arrived. It stops early when
                    // the response messages contain the shared "job ID missing" text, since
                    // waiting longer will not help.
                    while (_idCardData?.Value?.DocumentByteStream is null && serverPollCount > 0)
                    {
                        if (_idCardData?.Messages?.Contains(NotFoundResultMessage) ?? false)
                            break;

                        await Task.Delay(delayPerInterval);
                        serverPollCount--;
                        _idCardData = await _idCardsViewModel.DownloadAsync(policyTerm, unitNumber);
                    }

                    //Call writefile method in fileservice
                    if (_idCardData?.Value is not null && _idCardData.Value.Successful &&
                        _idCardData.Value.DocumentByteStream is not null)
                    {
                        downloadedAndCachedFilePath = await fileService.WriteExternalFile(idFileName,
                            _idCardData.Value.DocumentByteStream, true);
                    }
                    else
                    {
                        var exception = new Exception("User was unable to download ID cards.");
                        LoggingService.LogException(exception, null, true);
                    }
                }
            }
            catch (Exception e)
            {
                LoggingService.LogException(e, null, true);
            }
            return downloadedAndCachedFilePath;
        }

        private string GetIDCardFileName(PolicyModel policyTerm, int unitNumber)
        {
            //Define the file name of IDCard
            int endorsementNumber = policyTerm.EndorsementNumber.GetValueOrDefault();
            // For example PolicyId 123, no endorsement number and unit 2 give "id-card-123-0-2.pdf"
            // (unit 0, all units: "-all"); a new endorsement number gives a new file, so an older
            // cached card is not reused.
            string filename = $"id-card-{policyTerm.PolicyId}-{endorsementNumber}-{(unitNumber == 0 ? "all" : unitNumber)}.pdf";
            return filename;
        }

        /// <summary>
        /// Clears both tracking collections, reloads all data, rebuilds the notification views
        /// directly, refreshes the bell and then picks a card. The clearing is posted to the main
        /// thread and not awaited, so from a background thread it can land after later steps begin.
        /// </summary>
        public async Task RebuildNotifications()
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _notificationService.BellNotifications.Clear();
                _notificationService.Notifications.Clear();
            });
            // The reload also changes the watched properties, so the throttled WhenAny rebuild may
            // run again about half a second later.
            await LoadData();
            await _notificationService.BuildNotificationViews(Policy, RenewalTerm, PreviousTerm, ReinstatementDetails, ESignatureStatus, PreviousBillingDetails, DocumentsResponse, BillingDetails);
            LoadBellNotificationsFromTrackingService();
            await ShowNotificationCard();
        }

        public void LoadBellNotificationsFromTrackingService()
        {
            //Lets do our best to force things to run on the main thread
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Read on the main thread from this view model's collection. For example, three
                // items give a visible bell with "3", and an empty collection hides it with "0".
                ShowNotificationsBell = BellNotifications.Any();
                NotificationCount = BellNotifications.Count.ToString();
            });
        }

        /// <summary>
        /// Cards are checked in order of priority: roadside, reinstatement, e-sign, payment,
        /// expired. Each pass starts with no card marked; each shown card is marked, so
        /// lower-priority checks after it fail IsTopPriority.
        /// </summary>
        public async Task ShowNotificationCard()
        {
            // Clearing the static marker makes every IsTopPriority check pass until a card is
            // marked in this pass.
            NotificationCardPreference.ClearData();
            // Roadside checks run only when the "UseRoadsideServices" feature is enabled. A
            // CallIDX that is neither empty nor "0" means a call is in progress; the data is saved
            // for resuming, and the method returns before any other card is considered.
            if (await _featureManager.IsEnabledAsync("UseRoadsideServices") && NotificationCardPreference.IsTopPriority(NotificationType.RoadsideInProgress))
            {
                ValueResponse<ServiceStatusResponseModel> roadsideStatusCallResult = await _roadSideService.GetCallIDX();
                if (roadsideStatusCallResult.Successful && roadsideStatusCallResult.Value is not null && !string.IsNullOrEmpty(roadsideStatusCallResult.Value.CallIDX) && roadsideStatusCallResult.Value.CallIDX != "0")
                {
                    NotificationCardPreference.MarkCurrentDisplay(NotificationType.RoadsideInProgress);
                    await _stateManagerContainer.Session.SetAsync("RoadsideResumeData", roadsideStatusCallResult.Value);
                    await ShowRoadsideCard();
                    return;
                }
            }

            // When reinstatement data has a message and money due, this branch always returns. A
            // policy whose Status is exactly "Active" therefore ends with no new card, and the
            // e-sign, payment and expired checks are skipped.
            if (ReinstatementDetails is not null && ReinstatementDetails.NotificationMessage.Length > 0 && (ReinstatementDetails.AmountDueToReinstate > 0 || ReinstatementDetails.OutstandingBalance > 0))
            {
                if (Policy?.Status != "Active")
                {
                    await ShowReinstatementCard();
                }
                return;
            }

            if (Policy?.Flags?.IsLocked == false)
            {
                // Posted to the main thread and not awaited, so it runs alongside the checks
                // below. E-sign cards score 300, so they outrank payment (100) and expired (200)
                // whichever marks first.
                MainThread.BeginInvokeOnMainThread(CheckESignResult);
            }

            // A positive amount due shows the payment card, except on the "Pay in Full" plan,
            // which hides the card. For example, AmountDue 50 on a monthly plan marks PaymentDue
            // and shows it.
            if (NotificationCardPreference.IsTopPriority(NotificationType.PaymentDue) && BillingDetails?.AmountDue != null && BillingDetails.AmountDue > 0)
            {
                if (!String.IsNullOrEmpty(BillingDetails?.PaymentPlan) && BillingDetails.PaymentPlan.Equals("Pay in Full"))
                {
                    NotificationCardIsVisible = false;
                }
                else
                {
                    NotificationCardPreference.MarkCurrentDisplay(NotificationType.PaymentDue);
                    await ShowPaymentCard();
                }
            }
            // Expired (200) passes even after a payment card (100) is marked in this pass, so it
            // replaces that card.
            if (NotificationCardPreference.IsTopPriority(NotificationType.PolicyExpired) && (Policy?.Flags?.IsExpired ?? false))
            {
                NotificationCardPreference.MarkCurrentDisplay(NotificationType.PolicyExpired);
                await ShowPolicyExpiredCard();
            }
        }

        private async void CheckESignResult()
        {
            // The e-sign result left in the session is read here. TryGetValue sets eventName to
            // null when the key is missing, hence the fallback to an empty string.
            WebAuthenticatorResult eSignResult = await _stateManagerContainer.Session.GetAsync<WebAuthenticatorResult>("ESignResult");
            string eventName = "";
            eSignResult?.Properties?.TryGetValue("event", out eventName);
            eventName ??= string.Empty;

            // Any recorded event is consumed: it is deleted from the session and the current card
            // is hidden before the e-sign decision.
            if (!string.IsNullOrEmpty(eventName))
            {
                await _stateManagerContainer.Session.DeleteAsync("ESignResult");
                NotificationCard = null;
                NotificationCardIsVisible = false;
            }

            // A "complete" event in any case, or a required signature with a URL, leads to
            // ShowEsignCard. Otherwise the card stays hidden if an event was just consumed.
            if (eventName.ToLower().Contains("complete") || (ESignatureStatus is not null && ESignatureStatus.Required && !string.IsNullOrEmpty(ESignatureStatus.Url)))
            {
                await ShowEsignCard(eventName);
            }
        }

        private async Task ShowRoadsideCard()
        {
            // A null factory result hides the card and leaves NotificationCard unchanged.
            INotificationCard cardFactoryResult = await NotificationCardFactory.Build(NotificationType.RoadsideInProgress);
            if (cardFactoryResult == null)
            {
                NotificationCardIsVisible = false;
                return;
            }
            NotificationCard = cardFactoryResult.GetCard();
            NotificationCardIsVisible = cardFactoryResult != null;
        }

        private async Task ShowPolicyExpiredCard()
        {
            // Builds the expired card and shows it when the factory returns one.
            INotificationCard cardFactoryResult = await NotificationCardFactory.Build(NotificationType.PolicyExpired);
            NotificationCard = cardFactoryResult.GetCard();
            NotificationCardIsVisible = cardFactoryResult != null;
        }

        private async Task ShowPaymentCard()
        {
            // Same pattern as the roadside card: a null factory result hides the card and leaves
            // NotificationCard unchanged.
            INotificationCard cardFactoryResult = await NotificationCardFactory.Build(NotificationType.PaymentDue);
            if (cardFactoryResult == null)
            {
                NotificationCardIsVisible = false;
                return;
            }
            NotificationCard = cardFactoryResult.GetCard();
            NotificationCardIsVisible = cardFactoryResult != null;
        }

        private async Task ShowEsignCard(string Event = "")
        {
            // A completed signature clears the stored result, records completion for this
            // instance, and shows a thank-you popup. Closing the popup marks PaymentDue, replacing
            // the e-sign mark, and tries the payment card.
            if (Event.ToLower().Contains("complete"))
            {
                await _stateManagerContainer.Session.DeleteAsync("ESignResult");
                _esignComplete = true;

                await _popupHelper.ShowPopup(new PopUpConfigModel
                {
                    Title = "Successful E-Signature",
                    Description = "Thank you for signing your documents.",
                    DescriptionTextType = Microsoft.Maui.TextType.Text,
                    ButtonMode = PopUpButtonMode.OneButton,
                    AcceptAction = async () =>
                    {
                        HidePopup();
                        NotificationCardPreference.MarkCurrentDisplay(NotificationType.PaymentDue);
                        await ShowPaymentCard();
                    },
                    AcceptButtonTitle = "Close",
                    AllowBackgroundTapToClose = true
                });
            }
            else
            {
                // Once completion has been recorded, later non-complete events show no e-sign
                // card.
                if (_esignComplete == true)
                {
                    return;
                }
                bool esignNoDaysLeft = NotificationCardPreference.IsTopPriority(NotificationType.ESignNoDaysLeft);
                bool esignPastDue = NotificationCardPreference.IsTopPriority(NotificationType.ESignPastDue);
                bool esignAvailable = NotificationCardPreference.IsTopPriority(NotificationType.ESign);

                // Decline events leave the current card untouched; none of the three e-sign types
                // is marked.
                if ((esignNoDaysLeft || esignPastDue || esignAvailable) && !Event.ToLower().Contains("decline"))
                {
                    INotificationCard? esignCard = null;
                    var esignDays = 999;
                    // The deadline is 14 days after the effective date, or 5 days for Encompass
                    // and JALTARIX360. For example, an effective date 14 days ago gives 0, the
                    // last day; a missing effective date gives 999, so only the plain ESign card
                    // can show.
                    int remainingDays = (Policy.EffectiveDate?.AddDays(14) - DateTime.Today)?.Days ?? esignDays;

                    if (App.IsBrandEncompass || App.IsBrandJALTARIX360)
                    {
                        remainingDays = (Policy.EffectiveDate?.AddDays(5) - DateTime.Today)?.Days ?? esignDays;
                    }

                    // Zero days left picks the last-day card. A negative count picks the past-due
                    // card; for example, effective 16 days ago on the 14-day rule gives -2.
                    // Otherwise the plain e-sign card is used.
                    if (remainingDays == 0 && esignNoDaysLeft)
                    {
                        NotificationCardPreference.MarkCurrentDisplay(NotificationType.ESignNoDaysLeft);
                        esignCard = await NotificationCardFactory.Build(NotificationType.ESignNoDaysLeft);
                    }
                    else if (remainingDays < 0 && esignPastDue)
                    {
                        NotificationCardPreference.MarkCurrentDisplay(NotificationType.ESignPastDue);
                        esignCard = await NotificationCardFactory.Build(NotificationType.ESignPastDue);
                    }
                    else if (esignAvailable)
                    {
                        NotificationCardPreference.MarkCurrentDisplay(NotificationType.ESign);
                        esignCard = await NotificationCardFactory.Build(NotificationType.ESign);
                    }

                    // If no e-sign card was built, or the factory returned null, the card is
                    // cleared and hidden.
                    NotificationCard = esignCard != null ? esignCard.GetCard() : null;
                    NotificationCardIsVisible = esignCard != null;
                }
            }
        }

        private async Task ShowReinstatementCard()
        {
            // After ClearData all four checks pass unless a roadside card was marked first, which
            // ShowNotificationCard ends on before reaching this.
            bool reinstatementCard = NotificationCardPreference.IsTopPriority(NotificationType.ReinstatementCard);
            bool reinstatementCancelled = NotificationCardPreference.IsTopPriority(NotificationType.ReinstatementCancelled);
            bool reinstatementEligable = NotificationCardPreference.IsTopPriority(NotificationType.ReinstatementEligable);
            bool agencyquote = NotificationCardPreference.IsTopPriority(NotificationType.GetNewQuote);


            if (reinstatementCard || reinstatementCancelled || reinstatementEligable || agencyquote)
            {
                INotificationCard? card;
                // Agency policies show the cancelled card when expired; otherwise they show
                // eligible or cancelled by eligibility. Other channels show eligible, or a
                // new-quote card when not eligible.
                if (Policy.DistributionChannel == Channel.Agency)
                {
                    if (Policy?.Flags?.IsExpired ?? false)
                    {
                        card = await NotificationCardFactory.Build(NotificationType.ReinstatementCancelled);
                    }
                    else
                    {
                        card = ReinstatementDetails.IsEligible ? await NotificationCardFactory.Build(NotificationType.ReinstatementEligable) : await NotificationCardFactory.Build(NotificationType.ReinstatementCancelled);
                    }
                }
                else
                {
                    card = ReinstatementDetails.IsEligible ? await NotificationCardFactory.Build(NotificationType.ReinstatementEligable) : await NotificationCardFactory.Build(NotificationType.GetNewQuote);
                }
                // ReinstatementCard (200) is marked whatever card type was chosen, so lower-ranked
                // cards fail their priority check afterwards.
                NotificationCardPreference.MarkCurrentDisplay(NotificationType.ReinstatementCard);
                NotificationCard = card != null ? card.GetCard() : null;
                NotificationCardIsVisible = card != null;
            }
        }

        public bool IsRV(VehicleModel vehicle)
        {
            if (vehicle == null) 
                return false;
            // Trimmed and upper-cased, so " ttco " matches. A null Type falls to the default arm
            // and gives false, and only these seven codes count.
            return vehicle.Type?.Trim().ToUpper() switch
            {
                "TTCO" => true,
                "FWTT" => true,
                "CTHR" => true,
                "CAMP" => true,
                "HTLQ" => true,
                "AIRS" => true,
                "PCTT" => true,
                _ => false,
            };
        }
        #endregion

        #region API Interaction
        public async Task<bool> IsRoadSideServiceInProgressAsync()
        {
            // Uses the same in-progress test as ShowNotificationCard: CallIDX not empty and not
            // "0".
            ValueResponse<ServiceStatusResponseModel> roadsideStatusCallResult = await _roadSideService.GetCallIDX();
            if (roadsideStatusCallResult.Successful && roadsideStatusCallResult.Value is not null && !string.IsNullOrEmpty(roadsideStatusCallResult.Value.CallIDX) && roadsideStatusCallResult.Value.CallIDX != "0")
            {
                await _stateManagerContainer.Session.SetAsync("RoadsideResumeData", roadsideStatusCallResult.Value);

                // The resume model carries the CallIDX and an empty RequestID into the
                // confirmation screen; the method returns true after that push.
                SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance.RoadSideCustomerResponseModel roadsideResumePolicyData = new SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance.RoadSideCustomerResponseModel();
                roadsideResumePolicyData.RequestID = string.Empty;
                roadsideResumePolicyData.CallIDX = roadsideStatusCallResult.Value.CallIDX;

                await _navigationService.PushViewModel<RoadSideConfirmDropViewModel>(roadsideResumePolicyData);
                return true;
            }
            return false;
        }

        public bool IsMultiStateC360Pkg(IPolicy pol)
        {
            // Only true for the JALTARIX360 brand; a null Product would throw.
            if (!SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360 || pol is null) { return false;  }
            if (pol.Product.ToUpper() == "PKG") { return true; }
            return false;
        }

        public bool IsMultiStateSSEHome(IPolicy pol)
        {
            if (pol is null) { return false; }
            // Case-insensitive match on SubProduct "HOSSE"; a null policy gives false.
            if (pol.SubProduct.ToUpper() == "HOSSE") { return true; }
            return false;
        }


        public async Task<List<ScheduledInstallmentModel>?> GetPaymentScheduleAsync()
        {
            try
            {
                // The service and the user are resolved on each call rather than kept in fields.
                IPaymentScheduleService _paymentScheduleService = Service<IPaymentScheduleService>();
                AuthenticatedUserModel userDetails = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
                string paymentMethod = String.IsNullOrEmpty(Policy?.BillingDetails?.PaymentMethod) ? "AC" : Policy?.BillingDetails?.PaymentMethod;
                if (Policy.SiteName == "HO")
                {
                    if (String.IsNullOrEmpty(Policy?.BillingDetails?.PaymentMethod) && !String.IsNullOrEmpty(App.BillingDetailsPaymentMethod))
                    {
                        paymentMethod = App.BillingDetailsPaymentMethod;
                    }
                    paymentMethod = paymentMethod.Equals("EFTCreditCard") ? "AC" :
                        paymentMethod.Equals("EFTCheckingSavings") ? "AS" : string.Empty;
                }
                var paymentSchedule = await _paymentScheduleService.GetPaymentScheduleAsync(
                    Policy,
                    userDetails.UserName,
                    "",
                    0,
                    false,
                    false);
                // Only installments with an invoice date after the current UTC time are returned.
                // An unsuccessful call, no future items or an exception (logged) all give null,
                // never an empty list.
                if (paymentSchedule.Successful)
                {
                    if (paymentSchedule.Items?.Count > 0)
                    {
                        var upcomingSchedules = paymentSchedule.Items?
                          .Where(c => c.InvoiceDate > DateTime.UtcNow)?.ToList();
                        if (upcomingSchedules?.Count > 0)
                        {
                            return upcomingSchedules;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex, null, true);
            }
            return null;
        }

        /// <summary>
        /// Loads the e-signature status for the current policy
        /// </summary>
        private async Task ESignature()
        {
            // Reads Policy when the task runs; LoadData starts it only after confirming Policy is
            // not null.
            ValueResponse<ESignatureStatusModel> eSignResponse = await GetESignStatusAsync(Policy.PolicyId);
            // Only a successful response with a value replaces ESignatureStatus, so a failed call
            // keeps the earlier status. The setter then feeds the throttled notification rebuild.
            if (eSignResponse?.Successful == true && eSignResponse.Value is not null)
            {
                ESignatureStatus = eSignResponse.Value;
            }
        }

        #endregion
    }
}
