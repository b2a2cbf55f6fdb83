/*
 * Backs the payments screen: when the view appears it loads payment history, autopay details, the
 * amount due and, behind a feature flag, an installment schedule, and its pay-now command passes
 * the policy's billing and term data to the payment flow service. A reactive subscription over
 * billing, renewal billing and reinstatement details decides whether pay now and the
 * outstanding-balance state are shown. Several load steps then hide pay now and the notification
 * card when the policy is flagged as paid in full. A messenger handler clears the amount due and
 * its date, so the next schedule load reads them again from session state.
 */
using System.Reactive;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Controls.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

public partial class PaymentsViewModel : PolicyBaseViewModel
{
    /// <summary>
    /// Set once in the constructor and used only when the pay-now flow runs.
    /// </summary>
    readonly IPaymentFlowService _paymentFlowService;
    ReactiveCommand<Unit, Unit> m_PayNowCommand;
    RecentPaymentsListViewModel m_RecentPayments;
    [ObservableProperty]
    bool hasAmountDue;
    /// <summary>
    /// When this and the due date below are both null, LoadScheduledInstallment reads billing
    /// details from session state again.
    /// </summary>
    [ObservableProperty]
    decimal? paymentAmountDue;
    [ObservableProperty]
    DateTime? paymentAmountDueDate;
    /// <summary>
    /// Backs IsAutomaticPayment; m_IsAutomaticPayment holds the raw result computed in
    /// LoadAutoPayDetails.
    /// </summary>
    bool m_IsAutomaticPaymentShown;
    bool m_IsLoadingInstallments;
    bool m_IsPaymentScheduleAvailable;
    /// <summary>
    /// Default to the billing due date and remaining balance, then move to the next upcoming
    /// scheduled installment if one is found.
    /// </summary>
    DateTime m_AutomaticallyDueDate;
    string m_PaymentAmount;
    bool m_IsAutomaticPayment;
    bool m_PaynowIsVisible;
    bool m_HasOutstandingBalance;
    List<ScheduledInstallmentModel> m_ScheduledInstallmentItems;

    /// <summary>
    /// Reruns the full page load, including its Loading, None or Error page-state changes.
    /// </summary>
    public Command PageRetryCommand { get; }

    public ReactiveCommand<Unit, Unit> PayNowCommand
    {
        get { return m_PayNowCommand; }
        set
        {
            // Assigning the same instance returns here, so no change notification is raised.
            if (Equals(m_PayNowCommand, value))
                return;

            m_PayNowCommand = value;
            this.RaisePropertyChanged(nameof(PayNowCommand));
        }
    }

    public RecentPaymentsListViewModel RecentPayments
    {
        get { return m_RecentPayments; }
        set
        {
            if (Equals(m_RecentPayments, value))
                return;

            m_RecentPayments = value;
            this.RaisePropertyChanged(nameof(RecentPayments));
        }
    }

	[Reactive]
    public bool PaynowIsVisible
    {
        get
        {
            return m_PaynowIsVisible;
        }
        set
        {
            // Returns early when unchanged; a real change is announced by RaiseAndSetIfChanged and
            // again by the explicit call below.
            if (m_PaynowIsVisible == value) return;
            this.RaiseAndSetIfChanged(ref m_PaynowIsVisible, value);
            this.RaisePropertyChanged(nameof(PaynowIsVisible));
        }
    }

    [Reactive]
    public bool HasOutstandingBalance
    {
        get
        {
            return m_HasOutstandingBalance;
        }
        set
        {
            if (m_HasOutstandingBalance == value) return;
            this.RaiseAndSetIfChanged(ref m_HasOutstandingBalance, value);
            this.RaisePropertyChanged(nameof(HasOutstandingBalance));
        }
    }

    [ObservableAsProperty]
    public bool IsAutomaticPayment
    {
        get
        {
            return m_IsAutomaticPaymentShown;
        }
        set
        {
            if (m_IsAutomaticPaymentShown == value) return;
            m_IsAutomaticPaymentShown = value;
            this.RaisePropertyChanged(nameof(IsAutomaticPayment));
        }
    }
    /// <summary>
    /// Guards LoadScheduledInstallment against starting a second schedule fetch while one is still
    /// running.
    /// </summary>
    [ObservableAsProperty]
    public bool IsLoadingInstallments
    {
        get
        {
            return m_IsLoadingInstallments;
        }
        set
        {
            if (m_IsLoadingInstallments == value) return;
            m_IsLoadingInstallments = value;
            this.RaisePropertyChanged(nameof(IsLoadingInstallments));
        }
    }

    [ObservableAsProperty]
    public bool IsPaymentScheduleAvailable
    {
        get
        {
            return m_IsPaymentScheduleAvailable;
        }
        set
        {
            if (m_IsPaymentScheduleAvailable == value) return;
            m_IsPaymentScheduleAvailable = value;
            this.RaisePropertyChanged(nameof(IsPaymentScheduleAvailable));
        }
    }

    [Reactive]
    public List<ScheduledInstallmentModel> ScheduledInstallmentItems
    {
        get
        {
            return m_ScheduledInstallmentItems;
        }
        set
        {
            if (Equals(m_ScheduledInstallmentItems, value))
                return;

            this.RaiseAndSetIfChanged(ref m_ScheduledInstallmentItems, value);
            this.RaisePropertyChanged(nameof(ScheduledInstallmentItems));
        }
    }

    #region Constructors

    public PaymentsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c,
        IDCardService idc, IPaymentFlowService pfs) : base(l, essentials, p, n, m, c, idc)
    {
        _paymentFlowService = pfs;
        PayNowCommand = ReactiveCommand.CreateFromTask(ExecutePayNowCommand);

        PageRetryCommand = new Command(async () =>
        {
            await LoadPageData();
        });

        // The check keeps this instance to one registration for the message type.
        if (!WeakReferenceMessenger.Default.IsRegistered<PolicyBaseUpdated>(this))
        {
            WeakReferenceMessenger.Default.Register<PolicyBaseUpdated>(this, (r, a) =>
            {
                // Only this event value clears the cached amount and date; other PolicyBaseUpdated
                // values are ignored.
                if (a.Value == "EventUpdatePaymentData")
                {
                    PaymentAmountDue = null;
                    PaymentAmountDueDate = null;
                }
            });
        }

        // WhenAny emits the current values on subscribe, so pay-now visibility is computed once at
        // construction and again on each later change.
        CreateReactiveTriggers();
    }

    #endregion

    #region Methods

    private void CreateReactiveTriggers()
    {
        // Folds the three detail properties into one value, so a change to any of them re-runs the
        // visibility rules.
        this.WhenAny(x => x.BillingDetails, x => x.RenewalBillingDetails, x => x.ReinstatementDetails,
            (a, b, c) =>
            {
                return new { BillingDetails = a.Value, RenewalBillingDetails = b.Value, ReinstatementDetails = c.Value };
            }).Subscribe(values =>
            {
                // If no amount is positive, nothing is written and PaynowIsVisible keeps its
                // previous value.
                if (values.BillingDetails?.AmountDue is > 0 || values.RenewalBillingDetails?.AmountDue is > 0 || 
                    values.ReinstatementDetails?.AmountDueToReinstate > 0 || values.ReinstatementDetails?.OutstandingBalance > 0)
                {
                    PaynowIsVisible = true;

                    // A reinstatement amount on an ineligible policy flips pay now from true to
                    // false; a positive outstanding balance below turns it back on. Example:
                    // AmountDueToReinstate 50, IsEligible false and OutstandingBalance 20 end with
                    // pay now visible.
                    if (values.ReinstatementDetails?.AmountDueToReinstate > 0)
                    {
                        if (values.ReinstatementDetails?.IsEligible == false)
                        {
                            PaynowIsVisible = !PaynowIsVisible;
                        }
                    }
                    if (values.ReinstatementDetails?.OutstandingBalance > 0)
                    {
                        HasOutstandingBalance = true;
                        PaynowIsVisible = true;
                    }
                    // Checked last, so the paid-in-full flag overrides every rule above.
                    if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
                    {
                        NotificationCardIsVisible = PaynowIsVisible = false;
                    }
                }
            });
        
    }

    /// <summary>
    /// Starts two background tasks and returns without awaiting either, so callers continue before
    /// these values are set.
    /// </summary>
    void LoadScheduledInstallment()
    {
        // Goes back to session state when either the amount or the date is missing.
        if (!(PaymentAmountDue.HasValue && PaymentAmountDueDate.HasValue))
        {
            Task.Run(async () =>
            {
                var billingDetails = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails());
                if (billingDetails is not null)
                {
                    HasAmountDue = billingDetails.HasAmountDue;
                    PaymentAmountDue = (decimal)billingDetails.AmountDue;
                    PaymentAmountDueDate = (DateTime)billingDetails.AmountDueDate;
                    // A zero or negative amount hides pay now; a positive one leaves it visible
                    // unless the policy is shown as paid in full.
                    if (billingDetails.AmountDue > 0)
                    {
                        if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
                        {
                            NotificationCardIsVisible = PaynowIsVisible = false;
                        }
                    }
                    else
                    {
                        PaynowIsVisible = false;
                    }
                }
            });
        }

        // Returns when a schedule fetch is already in flight.
        if (IsLoadingInstallments)
            return;

        Task.Run(async () =>
        {
            IsLoadingInstallments = true;

            try
            {
                var scheduleItems = await GetPaymentScheduleAsync();

                // Only a non-empty schedule replaces the items and marks the schedule available;
                // null or empty results keep the previous list.
                if (scheduleItems?.Count > 0 && scheduleItems?.Count > 0)
                {
                    ScheduledInstallmentItems = scheduleItems;
                    IsPaymentScheduleAvailable = true;
                    
                }
            }
            catch
            {
                // Ignored
            }
            finally
            {
                // Cleared in finally, so a failed fetch does not block later loads.
                IsLoadingInstallments = false;
            }
        });
    }

    #endregion

    #region PolicyBaseViewModel

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
    }

    /// <summary>
    /// Exceptions from LoadPageData are caught inside it, which matters because this handler is
    /// async void.
    /// </summary>
    public override async void ViewIsAppearing(object sender, EventArgs e)
    {
        base.ViewIsAppearing(sender, e);
        await LoadPageData();
    }

    async Task LoadPageData()
    {
        try
        {
            // Shows the loading layout; it becomes None on success or Error if any step below
            // throws.
            PageState = LayoutState.Loading;

            await Task.Run(async () =>
            {
                // Blocks the background thread for 500 ms before the history request.
                Thread.Sleep(500);
                var hpres = await _networkCache.GetPaymentHistoryAsync(Policy?.PolicyNumber);
                // A failed history response clears the list instead of keeping stale entries.
                if (hpres.Successful)
				{
                    RecentPayments = new RecentPaymentsListViewModel(Policy, false);
                    RecentPayments.GetCurrentPaymentHistoryData(hpres.Items.ToList());
                }
                else
                {
                    RecentPayments = null;
                }

                if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
                {
                    NotificationCardIsVisible = PaynowIsVisible = false;
                }
            });

            // Runs after history so both feed the same try block; an exception in either puts the
            // page in the Error state.
            await LoadAutoPayDetails();

            PageState = LayoutState.None;
        }
        catch (Exception ex)
        {
            LoggingService.LogException(ex);

            PageState = LayoutState.Error;
        }
    }

    async Task LoadAutoPayDetails()
    {
        var billingDetails = Policy.BillingDetails;

        if (billingDetails is not null)
        {
            // Autopay means an exact match on one of four method codes, or a method containing
            // "Auto Pay" on either of the two brands checked.
            m_IsAutomaticPayment = billingDetails.PaymentMethod.Equals("AC") ||
                billingDetails.PaymentMethod.Equals("AS") ||
                billingDetails.PaymentMethod.Equals("EFTCreditCard") ||
                billingDetails.PaymentMethod.Equals("EFTCheckingSavings") ||
                (billingDetails.PaymentMethod.Contains("Auto Pay") && (App.IsBrandJALTARIX || App.IsBrandBelmeTo));

            if (m_IsAutomaticPayment)
            {
                IsAutomaticPayment = true;
                m_AutomaticallyDueDate = billingDetails.AmountDueDate.Value;
                // "C2" formats as currency with two decimals in the current culture.
                m_PaymentAmount = billingDetails.RemainingBalance?.ToString("C2");

                var scheduledInstalment = await GetPaymentScheduleAsync();
                if (scheduledInstalment?.Count > 0)
                {
                    // Title shows the remaining balance only when a schedule exists.
                    Title = billingDetails.RemainingBalance?.ToString("C2");
                    // Takes the first item in list order whose invoice date is at or after the
                    // current UTC time. Example: dates of last month, next week and next month
                    // give next week.
                    var nextInstalment = scheduledInstalment.Where(c => c.InvoiceDate >= DateTime.UtcNow).FirstOrDefault();
                    if (nextInstalment is not null)
                    {
                        m_AutomaticallyDueDate = nextInstalment.InvoiceDate;
                        m_PaymentAmount = nextInstalment.InvoiceAmount.ToString("C2");
                    }
                }
            }

            // Schedule loading is gated by this flag and is not awaited.
            if (await FeatureManager.IsEnabledAsync("EnablePaymentSchedule"))
            {
                LoadScheduledInstallment();
            }

            // These values come straight from the policy; the session-state task started above may
            // also set the same properties when it finishes.
            if (billingDetails is not null)
            {
                HasAmountDue = billingDetails.HasAmountDue;
                
                if (billingDetails.HasAmountDue)
                {
                    // With no amount due, PaymentAmountDue keeps its previous value.
                    PaymentAmountDue = (decimal)billingDetails.AmountDue;
                }

                if (billingDetails.AmountDueDate is not null)
                {
                    PaymentAmountDueDate = (DateTime)billingDetails.AmountDueDate;
                }

                // Same rule as the session branch: pay now is hidden unless an amount is both
                // flagged due and positive.
                if (billingDetails.HasAmountDue && billingDetails.AmountDue > 0)
                {
                    if (Policy?.Flags != null && Policy.Flags.ShowAsPaidInFull)
                    {
                        NotificationCardIsVisible = PaynowIsVisible = false;
                    }
                }
                else
                {
                    PaynowIsVisible = false;
                }

            }
        }
    }    

    #endregion

    #region Command Methods

    async Task ExecutePayNowCommand()
    {
        // Logs the click before the flow runs.
        LoggingService.LogEvent(LogEventNames.Payments_Pay_Now_Click);
        await ExecutePaymentFlowAsync();
    }

    async Task ExecutePaymentFlowAsync()
    {
        // Passes the current reinstatement, term and billing state as they are at the moment of
        // the click.
        await _paymentFlowService.ExecutePaymentFlow(ReinstatementDetails, CurrentTerm, RenewalTerm, BillingDetails, RenewalBillingDetails, IsRenewalAvailable);
    }

    #endregion
}
