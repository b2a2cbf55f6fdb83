/*
 * Backs the screen shown after a payment is submitted. Init takes the title and confirmation
 * number from the navigation data, reads the saved payment from session state and works out the
 * last four digits of the method used. ViewIsAppearing then repeats that load through
 * LoadPageData, which also refreshes Policy and decides whether the enroll-now prompt shows. The
 * commands write and open a PDF receipt, enroll the policy in automatic payments through the
 * validation service, or broadcast a payment-data update and return to the dashboard.
 * HasOutstandingBalance follows BillingDetails.MinimumAmountDue for the enrollment call.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.Shared.Client.Features.Policy;
using SyleVel.LorsaRio.Models;
using System.Reactive;
using CommunityToolkit.Mvvm.Messaging;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
    public class PaymentSubmissionConfirmationViewModel : PaymentBaseViewModel
    {
        /// <summary>
        /// Resolved from the service locator in the constructor; only EnrollInAutoPay uses it.
        /// </summary>
        private readonly IAutoPayEnrollmentValidationService _autoPayEnrollmentValidationService;
        /// <summary>
        /// Cached value of the automatic-payments feature flag, written by Init and LoadPageData
        /// and read by CanPolicyEnrollInAutoPay and the EnrollNowIsVisible rules; changing it
        /// raises no notification.
        /// </summary>
        private bool enableAutomaticPayments;
        PaymentModel billingState;
        /// <summary>
        /// The setter also raises FACardType because that value is derived from
        /// BillingState.Method.Processor.
        /// </summary>
        public PaymentModel BillingState
        {
            get => billingState;
            set
            {
                if (Equals(billingState, value)) return;
                billingState = value;
                RaisePropertyChanged(nameof(FACardType));
                RaisePropertyChanged(nameof(BillingState));
            }
        }

        string lastFourDigits;
        /// <summary>
        /// Filled by Init and LoadPageData and printed on the receipt as the "Ending In" value.
        /// </summary>
        public string last4digits
        {
            get => lastFourDigits;
            set
            {
                if (string.Equals(lastFourDigits, value, StringComparison.Ordinal)) return;
                lastFourDigits = value;
                RaisePropertyChanged(nameof(last4digits));
            }
        }

        string paymentDate;
        /// <summary>
        /// The constructor writes the backing field directly with today's date in the current
        /// culture's short format, so no change notification is raised then.
        /// </summary>
        public string PaymentDate
        {
            get => paymentDate;
            set
            {
                if (string.Equals(paymentDate, value, StringComparison.Ordinal)) return;
                paymentDate = value;
                RaisePropertyChanged(nameof(PaymentDate));
            }
        }

        string confirmationNumber;
        /// <summary>
        /// Set from the navigation data in Init; an empty string when none was passed.
        /// </summary>
        public string ConfirmationNumber
        {
            get => confirmationNumber;
            set
            {
                if (string.Equals(confirmationNumber, value, StringComparison.Ordinal)) return;
                confirmationNumber = value;
                RaisePropertyChanged(nameof(ConfirmationNumber));
            }
        }

        private readonly IFileService _fileService;

        ReactiveCommand<Unit, Unit> enrollNowCommand;
        public ReactiveCommand<Unit, Unit> EnrollNowCommand
        {
            get => enrollNowCommand;
            set
            {
                if (Equals(enrollNowCommand, value)) return;
                enrollNowCommand = value;
                RaisePropertyChanged(nameof(EnrollNowCommand));
            }
        }

        /// <summary>
        /// ReactiveUI.Fody weaves change notification into this auto-property.
        /// </summary>
        [Reactive]
        public bool EnrollNowIsVisible { get; set; }

        /// <summary>
        /// Maps the card processor to a fixed single-character string and gives null for any other
        /// processor; it reads BillingState.Method without a null check, so BillingState must
        /// already be loaded when it is read.
        /// </summary>
        public string FACardType =>
            BillingState.Method.Processor switch
            {
                CardType.Amex => "\uF1F3",
                CardType.Visa => "\uF1F0",
                CardType.MasterCard => "\uF1F1",
                CardType.Discover => "\uF1F2",
                _ => null,
            };

        /// <summary>
        /// True only when the feature flag is on and Policy.Flags.CanEnrollInAutoPay is true; the
        /// property pattern makes a null Policy or Flags count as false.
        /// </summary>
        [ObservableAsProperty]
        public bool CanPolicyEnrollInAutoPay => enableAutomaticPayments
                                                && Policy?.Flags is
                                                {
                                                    CanEnrollInAutoPay: true
                                                };

        ReactiveCommand<Unit, Unit> paymentReceiptCommand;
        public ReactiveCommand<Unit, Unit> PaymentReceiptCommand
        {
            get => paymentReceiptCommand;
            set
            {
                if (Equals(paymentReceiptCommand, value)) return;
                paymentReceiptCommand = value;
                RaisePropertyChanged(nameof(PaymentReceiptCommand));
            }
        }

        ReactiveCommand<Unit, Task> doneCommand;
        public ReactiveCommand<Unit, Task> DoneCommand
        {
            get => doneCommand;
            set
            {
                if (Equals(doneCommand, value)) return;
                doneCommand = value;
                RaisePropertyChanged(nameof(DoneCommand));
            }
        }

        ReactiveCommand<Unit, Unit> enrollAutoPayCommand;
        public ReactiveCommand<Unit, Unit> EnrollAutoPayCommand
        {
            get => enrollAutoPayCommand;
            set
            {
                if (Equals(enrollAutoPayCommand, value)) return;
                enrollAutoPayCommand = value;
                RaisePropertyChanged(nameof(EnrollAutoPayCommand));
            }
        }

        public bool HasOutstandingBalance => _hasOutstandingBalance.Value;

        private readonly ObservableAsPropertyHelper<bool> _hasOutstandingBalance;
        public PaymentSubmissionConfirmationViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            paymentDate = DateTime.Now.ToShortDateString();
            // PaymentReceiptCommand, EnrollAutoPayCommand and EnrollNowCommand all wrap async
            // methods, and the two enrollment commands run the same EnrollInAutoPay.
            PaymentReceiptCommand = ReactiveCommand.CreateFromTask(SaveReceipt);
            EnrollAutoPayCommand = ReactiveCommand.CreateFromTask(EnrollInAutoPay);
            // The update message goes out before navigating so listeners can refresh payment data;
            // the tab stack is popped to its root with false passed, then the dashboard is opened.
            DoneCommand = ReactiveCommand.Create(async () =>
            {
                WeakReferenceMessenger.Default.Send(new EventDrivenUpdate("EventUpdatePaymentData"));
                await _navigationService.PopToTabRoot(false);
                _navigationService.NavigateToDashboard();
            });
            EnrollNowCommand = ReactiveCommand.CreateFromTask(EnrollInAutoPay);
            _autoPayEnrollmentValidationService = Service<IAutoPayEnrollmentValidationService>();

            // A null MinimumAmountDue counts as zero: 25.00 gives true, while null or 0 gives
            // false.
            _hasOutstandingBalance = this.WhenAnyValue(x => x.BillingDetails.MinimumAmountDue,
                    balance => (balance ?? 0) > 0)
                .ToProperty(this, x => x.HasOutstandingBalance);
            _fileService = Service<IFileService>();
        }

        public override async Task Init(NavModel initData)
        {
            try
            {
                // Falls back to "Make A Payment" when the title is null, empty or whitespace.
                Title = !string.IsNullOrWhiteSpace(initData?.Title) ? initData.Title : "Make A Payment";
                // The confirmation number is taken only when Data is a string; any other type
                // gives an empty string.
                ConfirmationNumber = (initData?.Data as string) ?? string.Empty;
                // Base initialization completes before the feature flag and session state are read
                // below.
                await base.Init(initData);

                enableAutomaticPayments = await FeatureManager.IsEnabledAsync(WellKnownAppFeatureFlags.EnableAutomaticPayments);
                // A null result leaves last4digits unchanged.
                BillingState = await _stateManagerContainer.Session.GetAsync<PaymentModel>(StateKey.PaymentState);
                if (BillingState != null)
                {
                    // Gives a payment with no method an empty model so the Type and digit reads
                    // below have an object to read.
                    BillingState.Method ??= new SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods.PaymentMethodModel();

                    // Any type other than "card" is treated as an account payment. The stored
                    // LastFourDigits wins; otherwise the last four characters of the full number
                    // are used, e.g. "4111111111111111" gives "1111".
                    if (BillingState.Method?.Type == "card")
                    {
                        last4digits = BillingState.Method?.LastFourDigits;
                        if (string.IsNullOrWhiteSpace(last4digits))
                            last4digits = BillingState.Method.CardNumber.Substring(BillingState.Method.CardNumber.Length - 4);
                    }
                    else
                    {
                        last4digits = BillingState.Method?.LastFourDigits;
                        if (string.IsNullOrWhiteSpace(last4digits))
                            last4digits = BillingState.Method.AccountNumber.Substring(BillingState.Method.AccountNumber.Length - 4);
                    }

                }

                // Unlike LoadPageData, this visibility rule does not look at the amount due.
                var isPolicyEnrolledInAutoPay = Policy?.Flags?.IsEnrolledInAutoPay ?? false;
                var canPolicyEnrollInAutoPay = Policy?.Flags?.CanEnrollInAutoPay ?? false;
                EnrollNowIsVisible = canPolicyEnrollInAutoPay && !isPolicyEnrolledInAutoPay && enableAutomaticPayments;
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so properties set before it keep their
                // values.
                LoggingService.LogException(ex);
            }
        }

        /// <summary>
        /// Runs the base appearing logic first, then reloads the page data each time the view
        /// appears.
        /// </summary>
        public override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            await LoadPageData();
        }

        /// <summary>
        /// Reads the stored LastFourDigits first for every method type and falls back to the full
        /// number only when it is longer than four characters, otherwise showing "----". For
        /// example, account "987654321" gives "4321" and account "123" gives "----".
        /// </summary>
        async Task LoadPageData()
        {
            enableAutomaticPayments = await FeatureManager.IsEnabledAsync(WellKnownAppFeatureFlags.EnableAutomaticPayments);
            BillingState = await _stateManagerContainer.Session.GetAsync<PaymentModel>(StateKey.PaymentState);
            if (BillingState != null)
            {
                BillingState.Method ??= new SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods.PaymentMethodModel();

                last4digits = BillingState.Method?.LastFourDigits;
                if (string.IsNullOrWhiteSpace(last4digits))
                {
                    if (BillingState.Method?.Type == "card")
                    {
                        var hasCardNumber = !string.IsNullOrWhiteSpace(BillingState.Method?.CardNumber) && BillingState.Method.CardNumber.Length > 4;
                        last4digits = hasCardNumber ? BillingState.Method.CardNumber.Substring(BillingState.Method.CardNumber.Length - 4) : "----";
                    }
                    else
                    {
                        var hasAccountNumber = !string.IsNullOrWhiteSpace(BillingState.Method?.AccountNumber) && BillingState.Method.AccountNumber.Length > 4;
                        last4digits = hasAccountNumber ? BillingState.Method.AccountNumber.Substring(BillingState.Method.AccountNumber.Length - 4) : "----";
                    }
                }
            }

            // Policy is refreshed from the orchestrator before the visibility flags below are read
            // from it.
            Policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
            var isPolicyEnrolledInAutoPay = Policy?.Flags?.IsEnrolledInAutoPay ?? false;
            var canPolicyEnrollInAutoPay = Policy?.Flags?.CanEnrollInAutoPay ?? false;
            // Also requires BillingDetails with HasAmountDue true and AmountDue above zero; a null
            // BillingDetails hides the prompt.
            EnrollNowIsVisible = canPolicyEnrollInAutoPay && !isPolicyEnrolledInAutoPay && enableAutomaticPayments && BillingDetails is { HasAmountDue: true, AmountDue: > 0 };
        }

        async Task EnrollInAutoPay()
        {
            // Reloads billing details from session state so the validation service works from the
            // stored values, passing the current HasOutstandingBalance alongside.
            BillingDetails =
                await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(
                    StateKey.BillingDetails());
            await _autoPayEnrollmentValidationService.CheckAndEnrollInAutoPay(HasOutstandingBalance, BillingDetails);
        }

        /// <summary>
        /// Builds a 400 by 300 PDF from tuples of text, left x, top y and font size. The two
        /// heading lines sit at y 22 and 60, labels at x 10 and values at x 180, with rows 21 apart
        /// from y 100 to 205. Any exception while building, writing or opening the file is logged
        /// and swallowed.
        /// </summary>
        private async Task SaveReceipt()
        {
            try
            {

                var filename = await _fileService.WritePdfFile("receipt.pdf", 400, 300, new System.Collections.Generic.List<(string text, float x_left, float y_top, int fontSize)>
                {
                    (App.Settings.BrandName+" Company ", 10 ,22, 22),
                    ("Your Receipt", 10 ,60, 22),
                    ("Confirmation Number:", 10, 100, 14),
                    (ConfirmationNumber, 180, 100, 14),
                    ("Policy Number:", 10, 121, 14),
                    (Policy.GetRootPolicyNumber(), 180, 121, 14),
                    ("Payment Amount:", 10, 142, 14),
                    (BillingState.Amount.ToString(), 180, 142, 14),
                    ("Payment Method:", 10, 163, 14),
                    (BillingState.Method.Type, 180, 163, 14),
                    ("Ending In:", 10, 184, 14),
                    (last4digits, 180, 184, 14),
                    ("Payment Date:", 10, 205, 14),
                    (PaymentDate, 180, 205, 14)
                });

                // Only a non-empty returned filename is opened.
                if (!string.IsNullOrEmpty(filename))
                {
                    await _fileService.OpenFile(filename);
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
            }
        }
    }
}
