/*
 * Drives the automatic-payments screen for a policy. It decides whether the pay-now, enroll and
 * manage buttons show, and it loads recent payment history, an optional installment schedule and
 * auto-pay details. User actions are passed on to the payment-flow, enrollment-validation and
 * navigation services. A reactive subscription on the inherited billing, renewal billing and
 * reinstatement details recomputes pay-now visibility and the outstanding-balance flag whenever
 * any of them changes, and reloads auto-pay details when something is due. Page loading starts
 * from ViewIsAppearing or the retry command and runs in order: history first, then the
 * feature-gated schedule load (not awaited), then auto-pay details. It ends by setting PageState
 * to None or Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.FeatureManagement;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Controls.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
    public class AutomaticPaymentsViewModel : PolicyBaseViewModel
    {
        private readonly IPaymentFlowService _paymentFlowService;
        private readonly IAutoPayEnrollmentValidationService _autoPayEnrollmentValidationService;
        private ReactiveCommand<Unit, Unit> _payNowCommand;
        private ReactiveCommand<Unit, Unit> _enrollNowCommand;
        private ReactiveCommand<Unit, Unit> _manageEnrollCommand;
        private RecentPaymentsListViewModel _recentPayments;
        private bool _isAutomaticPayment;
        /// <summary>
        /// Set while a schedule load is in flight, so LoadScheduledInstallment returns at once
        /// instead of starting a second load.
        /// </summary>
        private bool _isLoadingInstallments;
        private bool _isPaymentScheduleAvailable;
        /// <summary>
        /// Raised by the AutoPayMessage handler in the constructor and reset in ViewIsDisappearing,
        /// so it only stays true while the view is shown.
        /// </summary>
        private bool _isRemoveAutoPayCompleted;
        private bool _paynowIsVisible;
        private bool _enrollNowIsVisible;
        private bool _manageEnrollIsVisible;
        private bool _hasOutstandingBalance;
        private BillingDetailsModel _autoPayBillingDetails;
        private string _efectiveDate;
        private List<ScheduledInstallmentModel> _scheduledInstallmentItems;

        public Command PageRetryCommand { get; }

        /// <summary>
        /// Each property setter below returns early when the new value equals the stored one, so
        /// bindings are only notified on a real change.
        /// </summary>
        public ReactiveCommand<Unit, Unit> PayNowCommand
        {
            get => _payNowCommand;
            set
            {
                if (Equals(_payNowCommand, value))
                {
                    return;
                }

                _payNowCommand = value;
                RaisePropertyChanged(nameof(PayNowCommand));
            }
        }

        public ReactiveCommand<Unit, Unit> EnrollNowCommand
        {
            get => _enrollNowCommand;
            set
            {
                if (Equals(_enrollNowCommand, value))
                {
                    return;
                }

                _enrollNowCommand = value;
                RaisePropertyChanged(nameof(EnrollNowCommand));
            }
        }

        public ReactiveCommand<Unit, Unit> ManageEnrollCommand
        {
            get => _manageEnrollCommand;
            set
            {
                if (Equals(_manageEnrollCommand, value))
                {
                    return;
                }

                _manageEnrollCommand = value;
                RaisePropertyChanged(nameof(ManageEnrollCommand));
            }
        }

        public RecentPaymentsListViewModel RecentPayments
        {
            get => _recentPayments;
            set
            {
                if (Equals(_recentPayments, value))
                {
                    return;
                }

                _recentPayments = value;
                RaisePropertyChanged(nameof(RecentPayments));
            }
        }

        [Reactive]
        public bool PaynowIsVisible
        {
            get
            {
                return _paynowIsVisible;
            }

            set
            {
                if (_paynowIsVisible == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _paynowIsVisible, value);
                RaisePropertyChanged(nameof(PaynowIsVisible));
            }
        }

        [Reactive]
        public bool EnrollNowIsVisible
        {
            get
            {
                return _enrollNowIsVisible;
            }

            set
            {
                if (_enrollNowIsVisible == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _enrollNowIsVisible, value);
                RaisePropertyChanged(nameof(EnrollNowIsVisible));
            }
        }

        [Reactive]
        public bool ManageEnrollIsVisible
        {
            get
            {
                return _manageEnrollIsVisible;
            }

            set
            {
                if (_manageEnrollIsVisible == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _manageEnrollIsVisible, value);
                RaisePropertyChanged(nameof(ManageEnrollIsVisible));
            }
        }

        [Reactive]
        public bool HasOutstandingBalance
        {
            get
            {
                return _hasOutstandingBalance;
            }

            set
            {
                if (_hasOutstandingBalance == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _hasOutstandingBalance, value);
                RaisePropertyChanged(nameof(HasOutstandingBalance));
            }
        }

        [Reactive]
        public BillingDetailsModel AutoPayBillingDetails
        {
            get
            {
                return _autoPayBillingDetails;
            }

            set
            {
                if (Equals(_autoPayBillingDetails, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _autoPayBillingDetails, value);
                RaisePropertyChanged(nameof(AutoPayBillingDetails));
            }
        }

        [ObservableAsProperty]
        public bool IsAutomaticPayment
        {
            get => _isAutomaticPayment;
            set
            {
                if (_isAutomaticPayment == value)
                {
                    return;
                }

                _isAutomaticPayment = value;
                RaisePropertyChanged(nameof(IsAutomaticPayment));
            }
        }

        [ObservableAsProperty]
        public bool IsLoadingInstallments
        {
            get => _isLoadingInstallments;
            set
            {
                if (_isLoadingInstallments == value)
                {
                    return;
                }

                _isLoadingInstallments = value;
                RaisePropertyChanged(nameof(IsLoadingInstallments));
            }
        }

        [ObservableAsProperty]
        public bool IsPaymentScheduleAvailable
        {
            get => _isPaymentScheduleAvailable;
            set
            {
                if (_isPaymentScheduleAvailable == value)
                {
                    return;
                }

                _isPaymentScheduleAvailable = value;
                RaisePropertyChanged(nameof(IsPaymentScheduleAvailable));
            }
        }

        [ObservableAsProperty]
        public bool IsRemoveAutoPayCompleted
        {
            get => _isRemoveAutoPayCompleted;
            set
            {
                if (_isRemoveAutoPayCompleted == value)
                {
                    return;
                }

                _isRemoveAutoPayCompleted = value;
                RaisePropertyChanged(nameof(IsRemoveAutoPayCompleted));
            }
        }

        [Reactive]
        public string EfectiveDate
        {
            get => _efectiveDate;
            set
            {
                // Equality here ignores case, so a value differing only in letter case raises no
                // change notification.
                if (string.Equals(_efectiveDate, value, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _efectiveDate, value);
                RaisePropertyChanged(nameof(EfectiveDate));
            }
        }

        [Reactive]
        public List<ScheduledInstallmentModel> ScheduledInstallmentItems
        {
            get
            {
                return _scheduledInstallmentItems;
            }

            set
            {
                if (Equals(_scheduledInstallmentItems, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _scheduledInstallmentItems, value);
                RaisePropertyChanged(nameof(ScheduledInstallmentItems));
            }
        }

        /// <summary>
        /// The payment-flow service is injected, while the enrollment-validation service is
        /// resolved through the base Service&lt;T&gt; lookup.
        /// </summary>
        public AutomaticPaymentsViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            Services.IDCardService idc,
            IPaymentFlowService pfs) : base(l, essentials, p, n, m, c, idc)
        {
            _paymentFlowService = pfs;
            // bind the reactive commands
            PayNowCommand = ReactiveCommand.CreateFromTask(ExecutePayNowCommand);
            EnrollNowCommand = ReactiveCommand.CreateFromTask(ExecuteEnrollNowCommand);
            // Retry reruns the whole page load, which sets PageState back to None on success or
            // Error on failure.
            PageRetryCommand = new Command(async () => { await LoadPageData(); });
            ManageEnrollCommand = ReactiveCommand.CreateFromTask(ExecuteManageEnrollCommand);
            _autoPayEnrollmentValidationService = Service<IAutoPayEnrollmentValidationService>();
            // The weak-reference messenger holds this view model weakly; only the exact value
            // "RemoveAutoPayCompleted" sets the flag, and any other value is ignored.
            WeakReferenceMessenger.Default.Register<AutoPayMessage>(this, (r, a) =>
            {
                if (a.Value == "RemoveAutoPayCompleted")
                {
                    IsRemoveAutoPayCompleted = true;
                }
            });

            // Runs last, after the commands and services above are assigned, because the
            // subscription can fire at once and call LoadAutoPayDetails.
            CreateReactiveTriggers();
        }

        /// <summary>
        /// WhenAny emits the current billing, renewal and reinstatement values on subscription and
        /// again whenever any one of them changes, passed as a tuple (Item1, Item2, Item3).
        /// </summary>
        private void CreateReactiveTriggers()
        {
            // Should the PayNow button be visible
            this.WhenAny(x => x.BillingDetails, x => x.RenewalBillingDetails, x => x.ReinstatementDetails, (a, b, c) => (a.Value, b.Value, c.Value))
                .Subscribe(async values =>
                {
                    // With a null model the lifted comparison is false, so a missing details
                    // object counts as nothing due; if no branch matches, PaynowIsVisible keeps
                    // its previous value.
                    if (values.Item1?.AmountDue > 0 ||
                        values.Item2?.AmountDue > 0 ||
                        values.Item3?.AmountDueToReinstate > 0 ||
                        values.Item3?.OutstandingBalance > 0)
                    {
                        PaynowIsVisible = true;

                        // Example: reinstatement amount 50 with IsEligible false and outstanding
                        // balance 0 turns the just-set true into false; if the outstanding balance
                        // is 20, the next check sets it back to true.
                        if (values.Item3?.AmountDueToReinstate > 0)
                        {
                            if (values.Item3?.IsEligible == false)
                            {
                                PaynowIsVisible = !PaynowIsVisible;
                            }
                        }

                        // Reinstate policy - outstanding bal due
                        if (values.Item3?.OutstandingBalance > 0)
                        {
                            PaynowIsVisible = true;
                        }

                        // Auto-pay details are only refreshed when some amount is due, and that
                        // call may hide the button again for policies shown as paid in full.
                        await LoadAutoPayDetails();
                    }

                    // Computed on every emission, whether or not anything is due; a null billing
                    // model gives false.
                    HasOutstandingBalance = values.Item1?.MinimumAmountDue > 0;
                });

            // Checked once at construction against whatever Policy holds then; later loads repeat
            // this check.
            if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
            {
                NotificationCardIsVisible = PaynowIsVisible = false;
            }
        }

        /// <summary>
        /// Fire-and-forget load; callers are not awaited, and errors are logged instead of being
        /// thrown back to them.
        /// </summary>
        private void LoadScheduledInstallment()
        {
            if (IsLoadingInstallments)
            {
                return;
            }

            _ = Task.Run(async () =>
            {
                IsLoadingInstallments = true;

                try
                {
                    await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
                    var paymentMethod = string.IsNullOrEmpty(Policy?.BillingDetails?.PaymentMethod)
                        ? "AC"
                        : Policy?.BillingDetails?.PaymentMethod;

                    if (Policy.SiteName == "HO")
                    {
                        if (string.IsNullOrEmpty(Policy?.BillingDetails?.PaymentMethod) && !string.IsNullOrEmpty(App.BillingDetailsPaymentMethod))
                        {
                            paymentMethod = App.BillingDetailsPaymentMethod;
                        }
                        paymentMethod = paymentMethod.Equals("EFTCreditCard") ? "AC" : (paymentMethod.Equals("EFTCheckingSavings") ? "AS" : string.Empty);
                    }

                    var scheduledInstallment = await GetPaymentScheduleAsync();
                    // A null or empty schedule leaves the previous items and
                    // IsPaymentScheduleAvailable unchanged.
                    if (scheduledInstallment?.Count > 0)
                    {
                        ScheduledInstallmentItems = scheduledInstallment;
                        IsPaymentScheduleAvailable = true;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.LogException(ex);
                }
                finally
                {
                    // Cleared in finally so a failed load does not block later attempts.
                    IsLoadingInstallments = false;
                }
            });
        }

        /// <summary>
        /// Refreshes Policy from the orchestrator and derives enrollment state and button
        /// visibility from its flags; any exception is logged and swallowed, so callers continue.
        /// </summary>
        private async Task LoadAutoPayDetails()
        {
            try
            {
                Policy = await _serviceOrchestrator.GetDefaultPolicyAsync();

                if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
                {
                    PaynowIsVisible = NotificationCardIsVisible = false;
                }

                // Missing policy or flags default every permission to false, hiding both enroll
                // and manage.
                IsAutomaticPayment = Policy?.Flags?.IsEnrolledInAutoPay ?? false;
                var isEnrollAllowed = Policy?.Flags?.CanEnrollInAutoPay ?? false;
                var isManageAllowed = Policy?.Flags?.CanChangeAutoPay ?? false;

                // Example: CanEnrollInAutoPay true, not enrolled, HasAmountDue true, AmountDue 75
                // shows Enroll Now; the same case with AmountDue 0, or already enrolled, hides it.
                if (isEnrollAllowed && !IsAutomaticPayment)
                {
                    if (BillingDetails?.HasAmountDue == true && BillingDetails?.AmountDue > 0)
                    {
                        EnrollNowIsVisible = true;
                    }
                    else
                    {
                        EnrollNowIsVisible = false;
                    }
                }
                else
                {
                    EnrollNowIsVisible = false;
                }

                if (isManageAllowed)
                {
                    ManageEnrollIsVisible = true;
                }
                else
                {
                    ManageEnrollIsVisible = false;
                }

                // Formats the term as "MM/dd/yyyy - MM/dd/yyyy"; a missing date leaves that side
                // empty, giving at worst " - ".
                EfectiveDate = $"{Policy?.EffectiveDate?.ToString("MM/dd/yyyy")} - {Policy?.ExpirationDate?.ToString("MM/dd/yyyy")}";
                // Loads the current-term billing details from session state;
                // ExecutePaymentFlowAsync passes this value to the payment flow.
                AutoPayBillingDetails = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(PolicyTerm.Current));
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }

        /// <summary>
        /// Sets the loading layout before base initialisation, so the page shows a loader until
        /// LoadPageData sets None or Error.
        /// </summary>
        public override Task Init(NavModel initData)
        {
            PageState = LayoutState.Loading;
            return base.Init(initData);
        }

        /// <summary>
        /// Runs the load every time the view appears; LoadPageData catches its own exceptions, so
        /// none escape this async void handler.
        /// </summary>
        public override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            await LoadPageData();
        }

        public override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);

            if (IsRemoveAutoPayCompleted)
            {
                IsRemoveAutoPayCompleted = false;
            }
        }

        /// <summary>
        /// Loads history on a background thread, then starts the schedule load if the feature is
        /// on, then awaits auto-pay details; PageState becomes None once these steps finish.
        /// </summary>
        private async Task LoadPageData()
        {
            try
            {
                await Task.Run(async () =>
                 {
                     // Blocks the background thread for half a second before the history request.
                     System.Threading.Thread.Sleep(500);
                     var historicPaymentsTask = await _networkCache.GetPaymentHistoryAsync(Policy?.PolicyNumber);

                     // On an unsuccessful history result RecentPayments keeps its earlier value
                     // rather than being cleared.
                     if (historicPaymentsTask.Successful)
                     {
                         RecentPayments = new RecentPaymentsListViewModel(Policy, false);
                         RecentPayments.GetCurrentPaymentHistoryData(historicPaymentsTask.Items.ToList());
                     }

                     // Applied after history loads so a paid-in-full policy hides both the
                     // notification card and pay-now.
                     if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
                     {
                         NotificationCardIsVisible = PaynowIsVisible = false;
                     }
                 });

                // The schedule is only fetched when the "EnablePaymentSchedule" feature flag is
                // on, and it is not awaited, so the page can leave loading state before
                // installments arrive.
                if (await FeatureManager.IsEnabledAsync("EnablePaymentSchedule"))
                {
                    LoadScheduledInstallment();
                }

                // LoadAutoPayDetails logs its own errors, so a failure there still lets PageState
                // reach None.
                await LoadAutoPayDetails();

                PageState = LayoutState.None;
            }
            catch (Exception ex)
            {
                // Only failures from the history step or the feature check reach this branch.
                PageState = LayoutState.Error;
                LoggingService.LogException(ex);
            }
        }

        private async Task ExecutePayNowCommand()
        {
            LoggingService.LogEvent(LogEventNames.Payments_Pay_Now_Click);
            await ExecutePaymentFlowAsync();
        }

        /// <summary>
        /// Re-reads current-term billing details from session before validating, so enrollment uses
        /// the stored values rather than whatever was bound earlier.
        /// </summary>
        private async Task ExecuteEnrollNowCommand()
        {
            BillingDetails = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(PolicyTerm.Current));
            await _autoPayEnrollmentValidationService.CheckAndEnrollInAutoPay(HasOutstandingBalance, BillingDetails);
        }

        /// <summary>
        /// Passes the current Policy to the manage screen through the navigation model.
        /// </summary>
        private async Task ExecuteManageEnrollCommand()
        {
            await _navigationService.PushViewModel<ManageAutomaticPaymentsViewModel>(new NavModel() { Policy = Policy });
        }

        /// <summary>
        /// Hands reinstatement, current and renewal term data, auto-pay and renewal billing details
        /// and renewal availability to the payment-flow service, which carries out the flow.
        /// </summary>
        private async Task ExecutePaymentFlowAsync()
        {
            await _paymentFlowService.ExecutePaymentFlow(ReinstatementDetails, CurrentTerm, RenewalTerm, AutoPayBillingDetails, RenewalBillingDetails, IsRenewalAvailable);
        }
    }
}
