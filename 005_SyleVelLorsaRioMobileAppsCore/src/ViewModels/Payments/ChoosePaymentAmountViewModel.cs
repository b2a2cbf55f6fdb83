/*
 * Backs the screen where the user picks how much to pay on a policy: the amount due, an amount
 * they type, or the current plus renewal amount. Init takes the billing details and the policy
 * from the navigation data. Two reactive subscriptions then keep the derived flags current:
 * whether the combined option is offered, whether the account counts as on automatic payment,
 * whether to load the payment schedule, and whether a typed amount is below or above the remaining
 * balance. Submit reads the chosen amount and type and validates them. It may ask for confirmation
 * when an automatic payment is scheduled, then stores the amount in session state and opens the
 * payment method screen.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using System.Linq;
using Microsoft.FeatureManagement;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
    public class ChoosePaymentAmountViewModel : PaymentBaseViewModel
    {
        #region Private Variables

        // variable that checks if display warning gets passed to other pages
        private bool m_DisplayLessThanFullAmountWarning = false;
        /// <summary>
        /// Sum of the current and renewal amounts due. The billing-details subscription fills it
        /// only while the combined option is shown, and ReadPaymentAmount returns it when that
        /// option is chosen.
        /// </summary>
        private decimal m_currentAndRenewalAmt = 0;

        /// <summary>
        /// Policy taken from the navigation data in Init. Its PolicyId goes into the session
        /// payment state and it is passed on to the payment method screen, so GoPaymentAsync relies
        /// on Init having set it.
        /// </summary>
        private PolicyModel policyModel;

        /// <summary>
        /// Date and currency-formatted amount of the first scheduled installment.
        /// LoadScheduledInstallment sets them, and they are read only by the confirmation text in
        /// ShowMessageAsync.
        /// </summary>
        private DateTime m_AutomaticallyDueDate;
        private string m_PaymentAmount;

        #endregion

        #region Public Variables

        /// <summary>
        /// Amount typed by the user. Each comparison and each read rounds it to two decimal places
        /// first, so 50.004 counts as 50.00.
        /// </summary>
        [Reactive]
        public decimal OtherAmount { get; set; }

        // True, if the user has indicated that they want to pay the amount due
        [Reactive]
        public bool AmountDueChecked { get; set; }

        /// <summary>
        /// Marks the typed-amount option. Together with OtherAmount and PaymentBillingDetails it
        /// feeds the subscription that sets the warning and restriction flags.
        /// </summary>
        [Reactive]
        public bool OtherAmountChecked { get; set; }

        /// <summary>
        /// Marks the combined current-and-renewal option, which is offered only while
        /// ShowCurrentAndRenewalPaymentOption is true.
        /// </summary>
        [Reactive]
        public bool CurrentAndRenewalChecked { get; set; }

        /// <summary>
        /// Whether the call option is offered. It is computed in Init and again in ViewIsAppearing
        /// from the brand and the policy distribution channel.
        /// </summary>
        [Reactive]
        public bool ShouldDisplayCallCustSvc { get; set; }

        // Display a warning to the user tht they are making a payment less than the amount due
        public bool DisplayLessThanFullAmountWarning
        {
            get => m_DisplayLessThanFullAmountWarning;
            set
            {
                // Notifies bindings only on a real change, so the repeated recalculation by the
                // typed-amount subscription does not raise redundant events.
                if (m_DisplayLessThanFullAmountWarning == value)
                {
                    return;
                }
                m_DisplayLessThanFullAmountWarning = value;
                this.RaisePropertyChanged(nameof(DisplayLessThanFullAmountWarning));
            }
        }

        /// <summary>
        /// Uses the same change-only notification as the warning flag and is assigned by the
        /// billing-details subscription.
        /// </summary>
        public decimal CurrentAndRenewalAmt
        {
            get => m_currentAndRenewalAmt;
            set
            {
                if (m_currentAndRenewalAmt == value)
                {
                    return;
                }
                m_currentAndRenewalAmt = value;
                this.RaisePropertyChanged(nameof(CurrentAndRenewalAmt));
            }
        }

        /// <summary>
        /// Billing details handed over by Init. Its RemainingBalance is the limit the typed amount
        /// is compared against, and its AmountDue is what is paid under the amount-due option.
        /// </summary>
        [Reactive]
        public BillingDetailsModel PaymentBillingDetails { get; set; }

        public ReactiveCommand<Unit, Unit> StoreLocatorCommand { get; set; }

        public ReactiveCommand<Unit, Unit> SubmitPaymentCommand { get; set; }

        /// <summary>
        /// Logs the payments home click and then pops this screen. It is exposed as a public field,
        /// not a property.
        /// </summary>
        public ReactiveCommand<Unit, Unit> OnBackButtonCommand;

        /// <summary>
        /// Set by the billing-details subscription. While it is true, that subscription also
        /// refreshes CurrentAndRenewalAmt.
        /// </summary>
        [Reactive]
        public bool ShowCurrentAndRenewalPaymentOption { get; set; }

        /// <summary>
        /// The store locator is offered only for the Encompass and BelmeTo brands.
        /// </summary>
        public bool DisplayStoreLocator => App.IsBrandEncompass || App.IsBrandBelmeTo;

        public string PayOverPhoneTitle
        {
            get
            {
                // Encompass, JALTARIX and JALTARIX360 get the service representative wording.
                // Every other brand gets the agent wording.
                if (App.IsBrandEncompass || App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                {
                    return AppResources.PayOverPhoneServiceRepresentativeTitle;
                }
                return AppResources.PayOverPhoneAgentTitle;
            }
        }

        [Reactive]
        public string CurrentAmountText { get; set; }

        [Reactive]
        public List<ScheduledInstallmentModel> ScheduledInstallmentItems { get; set; }

        [ObservableAsProperty]
        public bool IsLoadingInstallments { get; set; }

        [ObservableAsProperty]
        public bool IsAutomaticPayment { get; set; }

        [ObservableAsProperty]
        public bool IsRestrictOtherAmount { get; set; }

        [ObservableAsProperty]
        public bool IsPaymentScheduleAvailable { get; set; }

        #endregion

        #region Public Commands

        public ReactiveCommand<Unit, Unit> OnCallCommand
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="l">ILoggingService.</param>
        /// <param name="essentials">essentials.</param>
        /// <param name="p">popUpHelper.</param>
        /// <param name="n">navService.</param>
        /// <param name="m">messagingClient.</param>
        /// <param name="c">connectivity checks.</param>
        /// <param name="idc">ID card service.</param>
        public ChoosePaymentAmountViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // Set defaults
            AmountDueChecked = true;
            // The defaults are set before CreateReactiveTriggers because WhenAny emits the current
            // values as soon as it is subscribed. The typed-amount subscription therefore runs
            // once right away with OtherAmountChecked false and logs the current-amount event.
            CurrentAmountText = AppResources.CurrentAmountText;
            StoreLocatorCommand = ReactiveCommand.CreateFromTask(ExecuteStoreLocatorCommand);
            SubmitPaymentCommand = ReactiveCommand.CreateFromTask(Submit);
            OnBackButtonCommand = ReactiveCommand.CreateFromTask(ExecuteBackButtonCommandAsync);
            // ReactiveCommand.Create wraps an async void method. The command therefore reports
            // completion as soon as the dial attempt starts, not when the fallback popup closes.
            OnCallCommand = ReactiveCommand.Create(ExecuteCallCommandAsync);

            // Create any reactive triggers
            CreateReactiveTriggers();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Recomputes the call option each time the view appears. When the user comes back with a
        /// typed amount, it also resets the selection to the amount due.
        /// </summary>
        public override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Runs only after Init has supplied both the policy and the billing details.
            // JALTARIX360 always shows the call option, JALTARIX hides it for agency-channel
            // policies, and every other brand shows it.
            if (this.policyModel != null && this.PaymentBillingDetails != null)
            {
                // Display call customer service if we're on the app or we're on the web and
                // the specific IPolicy implementation states that agency pay can be online
                ShouldDisplayCallCustSvc = App.IsBrandJALTARIX360
                    ? true
                    : ((App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                        ? ((App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                            ? Policy?.DistributionChannel != Channel.Agency
                            : false)
                        : true);

                // Clearing OtherAmount triggers the typed-amount subscription again. For example,
                // coming back after typing 50 resets the amount to 0, so the warning and
                // restriction flags are recalculated from zero.
                if (OtherAmount > 0)
                {
                    AmountDueChecked = true;
                    OtherAmount = 0;
                }
            }
        }

        public override void ViewIsDisappearing(object sender, EventArgs e)
        {
            // Adds nothing beyond the base class behaviour.
            base.ViewIsDisappearing(sender, e);
        }

        private async Task ExecuteBackButtonCommandAsync()
        {
            LoggingService.LogEvent(LogEventNames.Payments_Home_Click);
            await _navigationService.PopViewModel();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Setup Reactive triggers for this view model. This will setup properties and commands
        /// based on the values of other properties.
        /// </summary>
        private void CreateReactiveTriggers()
        {
            // Fires once on subscription and again whenever either billing details object is
            // replaced; the tuple holds the current details first and the renewal second. For
            // example, current 80 and renewal 40 on a brand that offers the option give
            // CurrentAndRenewalAmt 120. A renewal of 0 hides the option and leaves the previous
            // sum untouched.
            this.WhenAny(x => x.BillingDetails, x => x.RenewalBillingDetails, (f, b) => new Tuple<BillingDetailsModel, BillingDetailsModel>(f.Value, b.Value))
                .Subscribe(async values =>
                {
                    // Hidden for the Encompass and JALTARIX360 brands. Elsewhere it appears only
                    // when both the current and renewal amounts are positive.
                    ShowCurrentAndRenewalPaymentOption = !(App.IsBrandEncompass || App.IsBrandJALTARIX360) &&
                        (values.Item1?.AmountDue > 0 && values.Item2?.AmountDue > 0);

                    if (ShowCurrentAndRenewalPaymentOption)
                    {
                        // This line is reached only when both amounts are above zero, so both
                        // nullable values are present here.
                        CurrentAndRenewalAmt = (RenewalBillingDetails?.AmountDue.Value + BillingDetails?.AmountDue.Value).Value;
                    }

                    if (values.Item1 is not null)
                    {
                        BillingDetailsModel billingDetailsModel = values.Item1;
                        // Certain payment-method codes count as automatic payment. "Auto Pay"
                        // counts only for the JALTARIX and BelmeTo brands.
                        IsAutomaticPayment = 
                            (BillingDetails.PaymentMethod.Equals("AC")) ||
                            (BillingDetails.PaymentMethod.Equals("AS")) ||
                            (BillingDetails.PaymentMethod.ToLower().Contains("EFT")) ||
                            (BillingDetails.PaymentMethod.Contains("Auto Pay") && (App.IsBrandJALTARIX || App.IsBrandBelmeTo));

                        if (IsAutomaticPayment)
                        {
                            CurrentAmountText = "Amount Scheduled for Automatic Payment";
                        }

                        // The schedule is fetched only while the EnablePaymentSchedule feature
                        // flag is on. The flag is checked on every emission, and
                        // LoadScheduledInstallment ignores a call while a load is already running.
                        bool isPaySchedEnabled = await FeatureManager.IsEnabledAsync("EnablePaymentSchedule");

                        if (isPaySchedEnabled)
                        {
                            LoadScheduledInstallment();
                        }
                    }
                });

            // Reruns whenever the typed-amount selection, the typed amount or the billing details
            // change, and once at subscription. With a remaining balance of 120: typing 50 sets
            // the warning and leaves the restriction off; typing 150 sets the restriction and
            // clears the warning; with the option unchecked, both are false.
            this.WhenAny(x => x.OtherAmountChecked, x => x.OtherAmount, x => x.PaymentBillingDetails, (OtherAmountChecked, OtherAmntSelected, BalanceRemaining) => new Tuple<bool, decimal, BillingDetailsModel>(OtherAmountChecked.Value, OtherAmntSelected.Value, BalanceRemaining.Value))
                    .Subscribe(async values =>
                    {
                        decimal otherAmnt = decimal.Round(values.Item2, 2);
                        // Missing billing details count as a balance of 0, so any positive typed
                        // amount is then restricted.
                        decimal paymtAmnt = values.Item3?.RemainingBalance ?? 0;
                        DisplayLessThanFullAmountWarning = OtherAmountChecked && otherAmnt < paymtAmnt;

                        // Logs on every rerun, so each change of the typed amount records the
                        // event again.
                        if (OtherAmountChecked)
                        {
                            LoggingService.LogEvent(LogEventNames.Make_Payment_Other, isPageOpened: true);
                        }
                        else
                        {
                            LoggingService.LogEvent(LogEventNames.Make_Payment_Current, isPageOpened: true);
                        }

                        if (values.Item3 is not null)
                        {
                            BillingDetailsModel billingDetailsModel = values.Item3;
                            // Applies the same automatic-payment test as the billing-details
                            // subscription, read from BillingDetails rather than from the tuple
                            // value.
                            IsAutomaticPayment =
                                (BillingDetails.PaymentMethod.Equals("AC")) ||
                                (BillingDetails.PaymentMethod.Equals("AS")) ||
                                (BillingDetails.PaymentMethod.ToLower().Contains("EFT")) ||
                                (BillingDetails.PaymentMethod.Contains("Auto Pay") && (App.IsBrandJALTARIX || App.IsBrandBelmeTo));

                            if (IsAutomaticPayment)
                            {
                                CurrentAmountText = "Amount Scheduled for Automatic Payment";
                            }

                            bool isPaySchedEnabled = await FeatureManager.IsEnabledAsync("EnablePaymentSchedule");

                            if (isPaySchedEnabled)
                            {
                                LoadScheduledInstallment();
                            }
                        }

                        // The restriction applies only while the typed-amount option is checked.
                        // It is what makes Submit do nothing for an amount above the balance.
                        if (values.Item1)
                        {
                            IsRestrictOtherAmount = otherAmnt > paymtAmnt;
                        }
                        else
                        {
                            IsRestrictOtherAmount = false;
                        }
                    });
        }

        /// <summary>
        /// Declared async void, so callers neither await it nor see its errors. A failed fetch is
        /// swallowed and leaves the previous schedule and flags in place.
        /// </summary>
        private async void LoadScheduledInstallment()
        {
            // Skips the call while another load runs, since both subscriptions can request a load
            // close together.
            if (IsLoadingInstallments) return;

            try
            {
                IsLoadingInstallments = true;
                var installments = await GetPaymentScheduleAsync();

                if (installments?.Count > 0)
                {
                    ScheduledInstallmentItems = installments;
                    var item = installments.FirstOrDefault();

                    if (item is not null)
                    {
                        // Only the first installment feeds the confirmation text and the page
                        // title. Its amount is formatted as currency with two decimals under the
                        // current culture.
                        m_AutomaticallyDueDate = item.InvoiceDate;
                        m_PaymentAmount = item.InvoiceAmount.ToString("C2");
                        Title = item.InvoiceAmount.ToString("C2");
                    }

                    IsPaymentScheduleAvailable = true;
                }
            }
            catch
            {
                // Do nothing
            }
            finally
            {
                // Reset in finally so that a failed fetch does not block later loads.
                IsLoadingInstallments = false;
            }
        }

        /// <summary>
        /// Copies the policy and billing details from the navigation data. With null data, both
        /// keep their previous values, but the call option is still recomputed.
        /// </summary>
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);

            if (initData != null)
            {
                NavModel data = initData;
                // The explicit casts throw if the navigation data holds other types. Assigning
                // PaymentBillingDetails reruns the typed-amount subscription with the new
                // remaining balance.
                PaymentBillingDetails = (BillingDetailsModel)data.BillingDetails;
                
               this. policyModel = (PolicyModel)data.Policy;
            }

            // Display call customer service if we're on the app or we're on the web and
            // the specific IPolicy implementation states that agency pay can be online
            ShouldDisplayCallCustSvc = App.IsBrandJALTARIX360
                ? true
                : ((App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                    ? ((App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
                        ? Policy?.DistributionChannel != Channel.Agency
                        : false)
                    : true);
        }

        private async Task ExecuteStoreLocatorCommand()
        {
            // Opens the store locator without passing any data.
            await _navigationService.PushViewModel<PaymentStoreLocatorViewModel>();
        }

        /// <summary>
        /// Confirms before paying when an automatic payment is scheduled. The amount reaches
        /// GoPaymentAsync only through the accept action; declining just hides the popup.
        /// </summary>
        private async Task ShowMessageAsync(decimal amount)
        {
            await _popupHelper.ShowPopup(
                new PopUpConfigModel
                {
                    Title = string.Empty,
                    Description = $"There is an automatic payment scheduled for {m_PaymentAmount} on {m_AutomaticallyDueDate.ToString("MM/dd/yyyy")}. " +
                    $"This automatic payment will not be canceled if you make additional payments.{Environment.NewLine}Are you sure you wish to continue? ",
                    DescriptionTextType = Microsoft.Maui.TextType.Text,
                    ButtonMode = SyleVel.LorsaRio.MobileApps.Core.Constants.PopUpButtonMode.TwoButtons,
                    DeclineAction = () => { _popupHelper.HidePopup(); },
                    DeclineButtonTitle = AppResources.CancelButtonText,
                    AcceptAction = async () =>
                    {
                        _popupHelper.HidePopup();
                        await GoPaymentAsync(amount);
                    },
                    AcceptButtonTitle = AppResources.RoadSideContinue,
                    AllowBackgroundTapToClose = true
                });
        }
        /// <summary>
        /// Reads the amount and type, validates them and shows the first error if any. Otherwise,
        /// unless the typed amount is restricted, it proceeds. A restricted amount is dropped
        /// silently, with no message.
        /// </summary>
        private async Task Submit()
        {
            decimal amount = ReadPaymentAmount();
            var m = new PaymentAmountModel
            {
                Amount = amount,
                Type = ToPaymentType()
            };
            var results = m.Validate();
            // Only the first validation error is shown to the user.
            if (results != null && results.Count() > 0)
            {
                await _popUpHelper.ShowPopup(new PopUpConfigModel
                {
                    Title = "Error",
                    Description = results.FirstOrDefault().ErrorMessage,
                    DescriptionTextType = Microsoft.Maui.TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.CloseOnly,
                    CloseButtonAction = this.HidePopup,
                    AllowBackgroundTapToClose = true
                });
            }
            else if (!IsRestrictOtherAmount)
            {
                if (IsAutomaticPayment)
                {
                    await ShowMessageAsync(amount);
                }
                else
                {
                    await  GoPaymentAsync(amount);
                }
            }
        }

        private async Task GoPaymentAsync (decimal amount)
        {
            // The payment state is written to the session under PaymentState before the push. The
            // policy and the warning flag then travel in the navigation data to the payment method
            // screen.
            await _stateManagerContainer.Session.SetAsync("PaymentState", new PaymentModel {Amount = amount, PolicyId = policyModel.PolicyId });
            await _navigationService.PushViewModel<ChoosePaymentMethodViewModel>(new NavModel()
            {
                Policy = policyModel,
                Data = new Dictionary<string, object>()
                {
                    { "DisplayLessThanFullAmountWarning", DisplayLessThanFullAmountWarning }
                }
            });
        }

        /// <summary>
        /// Precedence is amount due, then current-and-renewal, then Other. When nothing is checked,
        /// the type is Other.
        /// </summary>
        private PaymentAmountType ToPaymentType()
        {
            if (AmountDueChecked)
                return PaymentAmountType.AmountDue;
            if (CurrentAndRenewalChecked)
                return PaymentAmountType.CurrentandRenewal;
            return PaymentAmountType.Other;
        }
        /// <summary>
        /// Precedence is amount due, then typed amount, then combined amount, then the renewal
        /// amount due or 0. A null AmountDue under the amount-due option gives 0. decimal.Round
        /// rounds half to even, so a typed 12.345 becomes 12.34.
        /// </summary>
        private decimal ReadPaymentAmount()
        {
            return
                AmountDueChecked ?
                    PaymentBillingDetails.AmountDue.GetValueOrDefault() :
                OtherAmountChecked ?
                    decimal.Round(OtherAmount, 2) :
                CurrentAndRenewalChecked ?
                    CurrentAndRenewalAmt : RenewalBillingDetails?.AmountDue.Value ?? 0;
        }

        /// <summary>
        /// Dials the configured customer service number. If the platform reports failure, it copies
        /// the number to the clipboard and shows a one-button popup. Any exception is swallowed, so
        /// the user sees nothing in that case.
        /// </summary>
        private async void ExecuteCallCommandAsync()
        {
            try
            {
                var succeeded =
                    _essentialsWrapper.PlacePhoneCall(AppSettings.CustomerServicePhone);

                if (!succeeded)
                {
                    await _essentialsWrapper.SendToClipboard(AppSettings.CustomerServicePhone);

                    await _popupHelper.ShowPopup(
                        new PopUpConfigModel
                        {
                            Title = AppResources.PageContentWordsNumberSentToClipboard,
                            Description = AppResources.PageContentWordsCannotDialPhone,
                            DescriptionTextType = Microsoft.Maui.TextType.Text,
                            ButtonMode = Constants.PopUpButtonMode.OneButton,
                            AcceptAction = () => { _popupHelper.HidePopup(); },
                            AcceptButtonTitle = AppResources.PageContentWordClose,
                            AllowBackgroundTapToClose = true
                        });
                }
            }
            catch
            {
                // Do nothing
            }
        }

        #endregion Private Methods


    }
}
