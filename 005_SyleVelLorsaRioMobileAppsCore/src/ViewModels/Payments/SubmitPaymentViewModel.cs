/*
 * Shows a payment for review and submits the payment record held in session state. Init reads the
 * title, policy and warning flag from navigation data, then SetUpUI loads the "PaymentState"
 * PaymentModel and works out the last four digits to display. SubmitCommand is enabled only while
 * BillingState and AuthUser are both non-null, and it runs SubmitPaymentAsync. That method shows a
 * blocking popup, applies the payment and refreshes cached policy, billing and notification data.
 * It then writes a status record to session and either opens the confirmation page or sets the
 * declined message. Reinstatement mode is inferred from the title and changes the refresh, the
 * status record and the handling of reinstatement state.
 */
using System;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

public class SubmitPaymentViewModel : PaymentBaseViewModel
{
    #region Properties

    /// <summary>
    /// Resolved through Service&lt;&gt; at the end of the constructor; RefreshPolicyDetail sets
    /// ReinstatementComplete on it after a successful reinstatement payment.
    /// </summary>
    public readonly INotificationTrackingService _notificationService;
    /// <summary>
    /// Resolved through Service&lt;&gt; rather than taken from the m constructor parameter; used
    /// only to broadcast "PaymentProcessedsuccessfully".
    /// </summary>
    private readonly IMessagingCenterWrapper _messagingCenter;
    /// <summary>
    /// Private, and set only by SubmitPaymentAsync, which sets it to true after ApplyPaymentAsync
    /// reports failure.
    /// </summary>
    private bool paymentDeclined;

    /// <summary>
    /// [Reactive] raises change notifications, so the WhenAnyValue in the constructor sees when
    /// SetUpUI assigns this and can enable SubmitCommand.
    /// </summary>
    [Reactive]
    public PaymentModel BillingState { get; set; }

    public bool PaymentDeclined
    {
        get => paymentDeclined;
        set
        {
            if (paymentDeclined == value)
                return;
            paymentDeclined = value;
            RaisePropertyChanged(nameof(PaymentDeclined));
        }
    }

    private string paymentDeclinedMessage;
    public string PaymentDeclinedMessage
    {
        get => paymentDeclinedMessage;
        set
        {
            if (paymentDeclinedMessage == value)
                return;
            paymentDeclinedMessage = value;
            RaisePropertyChanged(nameof(PaymentDeclinedMessage));
        }
    }

    /// <summary>
    /// Read from AppSettings on each access and raises no change notification.
    /// </summary>
    public string PaymentSubmissionConfirmationMessage => AppSettings.PaymentSubmissionConfirmationMessage;

    private string last4digits;
    public string Last4digits
    {
        get => last4digits;
        set
        {
            if (last4digits == value)
                return;
            last4digits = value;
            RaisePropertyChanged(nameof(Last4digits));
        }
    }

    /// <summary>
    /// Starts as the device's local date in the current culture's short format.
    /// </summary>
    private string paymentDate;
    public string PaymentDate
    {
        get => paymentDate;
        set
        {
            if (paymentDate == value)
                return;
            paymentDate = value;
            RaisePropertyChanged(nameof(PaymentDate));
        }
    }

    /// <summary>
    /// Defaults to true in the constructor; Init may override it from navigation data.
    /// </summary>
    private bool displayLessThanFullAmountWarning;

    public bool DisplayLessThanFullAmountWarning
    {
        get => displayLessThanFullAmountWarning;
        set
        {
            if (displayLessThanFullAmountWarning == value)
                return;
            displayLessThanFullAmountWarning = value;
            RaisePropertyChanged(nameof(DisplayLessThanFullAmountWarning));
        }
    }

    private ReactiveCommand<Unit, Unit> submitCommand;

    public ReactiveCommand<Unit, Unit> SubmitCommand
    {
        get => submitCommand;
        set
        {
            if (Equals(submitCommand, value))
                return;
            submitCommand = value;
            RaisePropertyChanged(nameof(SubmitCommand));
        }
    }

    private ReactiveCommand<Unit, Unit> reviewPaymentCommand;

    public ReactiveCommand<Unit, Unit> ReviewPaymentCommand
    {
        get => reviewPaymentCommand;
        set
        {
            if (Equals(reviewPaymentCommand, value))
                return;
            reviewPaymentCommand = value;
            RaisePropertyChanged(nameof(ReviewPaymentCommand));
        }
    }

    #endregion

    public SubmitPaymentViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
        INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials,
        p, n, m, c, idc)
    {
        // Backing fields are assigned directly, so no change notifications are raised during
        // construction.
        paymentDate = DateTime.Now.ToShortDateString();
        displayLessThanFullAmountWarning = true;
        // CanExecute requires both values. For example, until SetUpUI loads "PaymentState",
        // BillingState is null and the command stays disabled.
        SubmitCommand = ReactiveCommand.CreateFromTask(SubmitPaymentAsync,
            this.WhenAnyValue(x => x.BillingState, x => x.AuthUser,
                (sub, authUser) => sub != null && authUser != null));
        // Handles any exception that escapes SubmitPaymentAsync. ReactiveUI otherwise sends
        // unobserved command errors to its default handler.
        SubmitCommand.ThrownExceptions.Subscribe(exception => { LoggingService.LogException(exception); });

        ReviewPaymentCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await _navigationService.PopViewModel(true);
        });

        _notificationService = Service<INotificationTrackingService>();
        _messagingCenter = Service<IMessagingCenterWrapper>();
    }

    #region Methods

    private bool isReinstatement1;

    /// <summary>
    /// Private flag, but it still raises a change notification under the name "isReinstatement".
    /// </summary>
    private bool isReinstatement
    {
        get => isReinstatement1;
        set
        {
            if (isReinstatement1 == value)
                return;
            isReinstatement1 = value;
            RaisePropertyChanged(nameof(isReinstatement));
        }
    }
    public override async Task Init(NavModel initData)
    {
        // base.Init runs before the navigation data is read and again after SetUpUI completes.
        await base.Init(initData);

        // A null, empty or whitespace title falls back to "Make A Payment".
        Title = !string.IsNullOrWhiteSpace(initData?.Title) ? initData?.Title : "Make A Payment";
        CurrentPolicy = (PolicyModel)initData?.Policy;
        // Any title without the default text means reinstatement. For example, "Reinstate Policy"
        // gives true, while the fallback title gives false.
        isReinstatement = !Title.Contains("Make A Payment");
        // The flag is applied only when Data is a string-keyed dictionary containing the key; the
        // value must be a boxed bool or the cast throws.
        if (initData?.Data != null && initData.Data is Dictionary<string, object>)
        {
            var navData = (Dictionary<string, object>)initData.Data;
            if (navData.ContainsKey("DisplayLessThanFullAmountWarning"))
            {
                DisplayLessThanFullAmountWarning = (bool)navData["DisplayLessThanFullAmountWarning"];
            }
        }

        await SetUpUI();

        await base.Init(initData);
    }

    private async Task SetUpUI()
    {
        try
        {
            // If the session has no "PaymentState" entry, BillingState is null and Last4digits is
            // left null.
            BillingState = await _stateManagerContainer.Session.GetAsync<PaymentModel>("PaymentState");
            // Card methods prefer LastFourDigits and fall back to the tail of CardNumber; for
            // example, "123456789012" yields "9012".
            if (BillingState?.Method?.Type == "card")
            {
                Last4digits = BillingState?.Method?.LastFourDigits;
                if (string.IsNullOrWhiteSpace(Last4digits))
                {
                    if (BillingState != null)
                        Last4digits = BillingState.Method.CardNumber?.Substring(BillingState.Method.CardNumber.Length - 4);
                }
            }
            else
            {
                // Non-card methods fall back to the tail of AccountNumber instead. A number
                // shorter than four characters makes Substring throw, which the catch below logs.
                Last4digits = BillingState?.Method?.LastFourDigits;
                if (string.IsNullOrWhiteSpace(Last4digits))
                {
                    if (BillingState != null) Last4digits = BillingState.Method.AccountNumber.Substring(BillingState.Method.AccountNumber.Length - 4);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are logged, not rethrown, so Init finishes with whatever values were set
            // before the failure.
            LoggingService.LogException(ex);
        }
    }

    public async Task SubmitPaymentAsync()
    {
        try
        {
            // The same values are reused for the success event, so both events carry the policy
            // id.
            var logValues = new Dictionary<string, string>
            {
                { "PolicyId", CurrentPolicy?.PolicyId.ToString() }
            };
            LoggingService.LogEvent(LogEventNames.SubmitPayment, logValues);
            // With no buttons and background taps disabled, the user cannot dismiss this popup;
            // both the normal path and the catch block call HidePopup.
            await _popUpHelper.ShowPopup(new PopUpConfigModel
            {
                Title = "Payment Processing",
                Description = "Please wait, while we process your payment.",
                ButtonMode = Constants.PopUpButtonMode.NoButtons,
                AllowBackgroundTapToClose = false
            });
            var result = await _applyPaymentService.ApplyPaymentAsync(AuthUser, CurrentPolicy, BillingState);
            // A null result counts as a failed payment.
            var isPaymentSuccess = result?.Successful ?? false;
            // The refresh and the session status record run for both outcomes, before the popup is
            // hidden.
            await RefreshPolicyDetail(isPaymentSuccess);

            await SendPaymentStatusMessage(isReinstatement, isPaymentSuccess);

            HidePopup();

            if (isPaymentSuccess)
            {
                LoggingService.LogEvent(LogEventNames.SubmitPaymentSuccessful, logValues);
                await _navigationService.PushViewModel<PaymentSubmissionConfirmationViewModel>(new NavModel
                {
                    Title = Title,
                    Data = result?.Value
                });
            }
            else
            {
                // A failed check payment shows the server's first message, or the e-check resource
                // text when no messages came back; all other failures show the generic declined
                // text.
                if (BillingState.Method.Type.ToLower() == "check" && result != null)
                {
                    PaymentDeclinedMessage = result.Messages.Count > 0
                        ? result.Messages[0]
                        : AppResources.PaymentDeclinedMessageECheck;
                }
                else
                {
                    PaymentDeclinedMessage = AppResources.PaymentDeclinedMessage;
                }

                PaymentDeclined = true;
            }
            // Keeps the effective date already in memory. The session copy is reloaded, the saved
            // date is put back on it, and the result is written back to "ReinstatementState".
            // Failures here are logged only, so they do not affect the navigation already done.
            if (isReinstatement) {
                try {
                   var rDate =  ReinstatementDetails.ReinstatementEffectiveDate;
                   ReinstatementDetails = await _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel>("ReinstatementState");
                   ReinstatementDetails.ReinstatementEffectiveDate = rDate;
                    await _stateManagerContainer.Session.SetAsync("ReinstatementState", ReinstatementDetails);
                    LoggingService.LogEvent(LogEventNames.ReinstatementData, new Dictionary<string, string> {
                     { nameof(ReinstatementDetails), JsonConvert.SerializeObject(await _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel>("ReinstatementState"))
                     }});
              }
              catch(Exception ex) {
                 LoggingService.LogException(ex);
              }
            }
        }
        catch (Exception e)
        {
            // The popup is hidden first so it does not stay blocking after a failure.
            HidePopup();
            // If collecting these snapshots throws, the inner catch still logs the original
            // exception without them.
            try
            {
                var logValues = new Dictionary<string, string>
                {
                    { "PolicyDetails", JsonConvert.SerializeObject(await PolicyHelpers.GetCurrentOrDefaultPolicy()) },
                    { "BillingDetails", JsonConvert.SerializeObject(await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails())) },
                    { "ReinstatementDetails", JsonConvert.SerializeObject(await _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel>("ReinstatementState")) }
                };
                LoggingService.LogException(e, logValues);
            }
            catch
            {
                LoggingService.LogException(e);
            }
        }
    }

    async Task SendPaymentStatusMessage(bool isReinstatement, bool success)
    {
        // Stored under "PaymentProcessed" with the reinstatement flag, whatever the outcome of the
        // payment.
        await _stateManagerContainer.Session.SetAsync("PaymentProcessed", new PaymentSubmissionStatusModel { IsReinstatement = isReinstatement, IsPaymentSubmissionSuccessful = success });
    }

    async Task RefreshPolicyDetail(bool isPaymentSuccess)
    {
        // Clearing the network cache first keeps the data fetches that follow from being served
        // earlier responses.
        await _networkCache.ClearAllCache();
        // Billing and policy data are refreshed through the orchestrator resolved from
        // App.Services, while reinstatement data uses the _serviceOrchestrator field.
        var so = App.Services.GetService<IServiceOrchestrator>();
        await so.RefreshBillingDataById(Policy.PolicyId);
        await so.PopulatePolicyData();
        await so.PopulateBillingData();

        if (isReinstatement)
        {
            // A null PolicyId becomes 0 through GetValueOrDefault.
            await _serviceOrchestrator.RefreshReinstatementDataById(BillingState.PolicyId.GetValueOrDefault());
            if (isPaymentSuccess)
            {
                // Set only when the payment succeeded, so a failed reinstatement payment does not
                // mark reinstatement complete.
                _notificationService.ReinstatementComplete = true;
            }
        }
        await RebuildNotifications();

        // Sent after notifications are rebuilt, for both outcomes; the payload is the
        // reinstatement flag, not the payment result.
        _messagingCenter.Send<SubmitPaymentViewModel, bool>(this, "PaymentProcessedsuccessfully", isReinstatement);

        // Logs snapshots of the refreshed policy, billing and reinstatement state as they are
        // after the refresh.
        var logValues = new Dictionary<string, string>
        {
            { "PolicyDetails", JsonConvert.SerializeObject(await PolicyHelpers.GetCurrentOrDefaultPolicy()) },
            { "BillingDetails", JsonConvert.SerializeObject(await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails())) },
            { "ReinstatementDetails", JsonConvert.SerializeObject(await _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel>("ReinstatementState")) }
        };
        LoggingService.LogEvent(LogEventNames.RefreshPolicyData, logValues);
    }

    #endregion
}
