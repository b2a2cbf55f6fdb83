/*
 * Builds a payment-due notification card asynchronously. The static factory creates an instance
 * and awaits InitializeAsync. That method reads current and renewal billing details, the policy
 * and reinstatement state from session state and helpers, picks which term's amount and date to
 * show, and fills Title, Description and the button. For auto-pay policies it replaces that text
 * with the scheduled automatic payment, and it stores the amount and date that ShowMessageAsync
 * later puts in its popup. Both the Pay Now button and the popup's accept action run
 * ExecutePaymentFlowAsync with the values captured at creation. Callers must handle a null card,
 * which comes back when current billing details are missing or any step throws.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory
{
    public class PaymentNotificationCard : NotificationCardModel
    {
        ILoggingService LoggingService;
        private PaymentNotificationCard(NotificationType cardType) { }
        /// <summary>
        /// This is the only way to obtain a card, so no instance escapes before its async
        /// initialization has run; the returned task may complete with null.
        /// </summary>
        public static Task<PaymentNotificationCard> CreateAsync(NotificationType cardType)
        {
            var instance = new PaymentNotificationCard(cardType);
            return instance.InitializeAsync(cardType);
        }

        /// <summary>
        /// Set only on the auto-pay path and read by ShowMessageAsync; otherwise they keep
        /// DateTime.MinValue and null.
        /// </summary>
        DateTime m_AutomaticallyDueDate;
        string m_PaymentAmount;
        /// <summary>
        /// True when the policy is enrolled in auto-pay or may change auto-pay; assigned only for
        /// PaymentDue cards.
        /// </summary>
        public bool IsAutomaticPayment;

        private async Task<PaymentNotificationCard> InitializeAsync(NotificationType cardType)
        {
            var _paymentFlowService = App.Services.GetService<IPaymentFlowService>();
            // LoggingService is resolved before the try block because the catch block logs through
            // it.
            LoggingService = App.Services.GetService<ILoggingService>();

            try
            {
                var billingDetails = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(LorsaRio.Models.Enums.PolicyTerm.Current));
                var policy = await PolicyHelpers.GetCurrentOrDefaultPolicy();

                var reinstatementDetails = await _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel>("ReinstatementState");
                var renewalTerm = await PolicyHelpers.GetPolicyByTerm(LorsaRio.Models.Enums.PolicyTerm.Renewal);

                BillingDetailsModel renewalBillingDetails = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(LorsaRio.Models.Enums.PolicyTerm.Renewal));

                // Only current-term billing details are required; the policy, renewal term,
                // renewal billing and reinstatement values may be null and are passed on as they
                // are.
                if (billingDetails is null)
                {
                    LoggingService.LogException(new Exception("PaymentNotificationCard - InitializeAsync - billingDetails is null"));
                    return null;
                }

                // The renewal term becomes primary only when it has a positive amount due, dated
                // today or later, and the current term has nothing due (null or zero). Example:
                // current AmountDue 0 and renewal AmountDue 120 due tomorrow, so the card shows
                // 120 and the renewal date.
                var primaryRenewalBillingDetails = (renewalBillingDetails != null &&
                                                    renewalBillingDetails.HasAmountDue &&
                                                    renewalBillingDetails.AmountDue > 0 &&
                                                    renewalBillingDetails.AmountDueDate != null &&
                                                    renewalBillingDetails.AmountDueDate >= DateTime.Today &&
                                                    (billingDetails.AmountDue is null || billingDetails.AmountDue == 0));

                // When the renewal term is not primary, the current term's amount is used, or 0
                // when HasAmountDue is false.
                var amountDue = primaryRenewalBillingDetails ? renewalBillingDetails.AmountDue.Value : !billingDetails.HasAmountDue ? 0 : billingDetails.AmountDue.Value;
                var amountDueDate = primaryRenewalBillingDetails ? renewalBillingDetails?.AmountDueDate : billingDetails?.AmountDueDate;
                // Days truncates toward zero. With the due date at today's midnight and the time
                // now 3 PM, the span is -0.625 days, Days is 0, and the card reads "due today". A
                // date one day earlier gives -1.625, which becomes -1 and "past due".
                var dayUntilDueDate = (amountDueDate - DateTime.Now)?.Days;

                // Only PaymentDue changes the card; any other type returns the instance with its
                // properties untouched.
                switch (cardType)
                {
                    case NotificationType.PaymentDue:
                        Title = amountDue.ToString("C2");
                        Description = dayUntilDueDate < 0 ? "Your Payment is past due" :
                                                       dayUntilDueDate <= 0 ? "Your Payment is due today" :
                                                       $"Your payment is due in {dayUntilDueDate} days";
                        CardType = cardType;
                        ButtonTitle = AppResources.PayNowButtonText;
                        // The lambda captures the values fetched above, so the payment flow runs
                        // on data from when the card was created, not when it is tapped.
                        ButtonAction = async () =>
                        {
                            LoggingService.LogEvent(LogEventNames.Home_Pay_Now_Click);
                            await ExecutePaymentFlowAsync(_paymentFlowService, reinstatementDetails, policy, renewalTerm, billingDetails, renewalBillingDetails);
                        };

                        IsAutomaticPayment = policy?.Flags?.IsEnrolledInAutoPay == true || policy?.Flags?.CanChangeAutoPay == true;
                        if (IsAutomaticPayment)
                        {
                            // These are provisional auto-pay values, taken from the chosen due
                            // date and the current remaining balance. They are replaced below when
                            // the re-read billing details are present.
                            m_AutomaticallyDueDate = (DateTime)amountDueDate;
                            m_PaymentAmount = billingDetails.RemainingBalance?.ToString("C2");

                            var paymentScheduleService = App.Services.GetService<IPaymentScheduleService>();

                            var user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

                            // The method defaults to "AC". For site "HO",
                            // App.BillingDetailsPaymentMethod fills in a missing policy value, and
                            // the result is then mapped: EFTCreditCard becomes AC,
                            // EFTCheckingSavings becomes AS, and anything else becomes empty.
                            string paymentMethod = string.IsNullOrEmpty(policy?.BillingDetails?.PaymentMethod) ? "AC" : policy?.BillingDetails?.PaymentMethod;
                            if (policy.SiteName == "HO")
                            {
                                if (string.IsNullOrEmpty(policy?.BillingDetails?.PaymentMethod) && !string.IsNullOrEmpty(App.BillingDetailsPaymentMethod))
                                    paymentMethod = App.BillingDetailsPaymentMethod;

                                paymentMethod = paymentMethod.Equals("EFTCreditCard") ? "AC" : paymentMethod.Equals("EFTCheckingSavings") ? "AS" : string.Empty;
                            }

                            var billingDetailsFetched = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(LorsaRio.Models.Enums.PolicyTerm.Current));
                            // The session must hold a "User" entry, because its UserName is passed
                            // here; the schedule call is awaited before the card text is
                            // finalized.
                            await paymentScheduleService.GetPaymentScheduleAsync(policy, user.UserName);

                            if (billingDetailsFetched != null)
                            {
                                // The final Title is the re-read AmountDue set two lines below,
                                // which overwrites this value.
                                Title = billingDetails.RemainingBalance?.ToString("C2");
                                m_AutomaticallyDueDate = (DateTime)billingDetailsFetched.AmountDueDate;
                                m_PaymentAmount = ((decimal)billingDetailsFetched.AmountDue).ToString("C2");
                                Title = ((decimal)billingDetailsFetched.AmountDue).ToString("C2");
                                // Example in en-US culture: AmountDue 85.5 gives "Your Payment of
                                // $85.50 will automatically be processed on" followed by the date
                                // in MM/dd/yyyy form.
                                Description = $"Your Payment of {m_PaymentAmount} will automatically be processed on {m_AutomaticallyDueDate.ToString("MM/dd/yyyy")}";
                            }
                        }
                        break;
                }

                return this;
            }
            catch (Exception ex)
            {
                // Any failure during initialization is logged and turned into a null card rather
                // than rethrown to the caller.
                LoggingService.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Warns that the scheduled automatic payment stays in place, using the amount and date
        /// stored during initialization. Accept hides the popup and then runs the payment flow.
        /// Decline, or a tap on the background, only closes it.
        /// </summary>
        public async Task ShowMessageAsync(
            IPaymentFlowService paymentFlowService,
            ReinstatementDetailsModel reinstatementDetails,
            PolicyModel policy,
            PolicyModel renewalTerm,
            BillingDetailsModel billingDetails,
            BillingDetailsModel renewalBillingDetails)
        {
            var message = $"There is an automatic payment scheduled for {m_PaymentAmount} on " +
                $"{m_AutomaticallyDueDate.ToString("MM/dd/yyyy")}. " +
                $"This automatic payment will not be canceled if you make additional payments.{Environment.NewLine}Are you sure you wish to continue? ";

            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = string.Empty,
                Description = message,
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = () => _popupHelper.HidePopup(),
                DeclineButtonTitle = AppResources.CancelButtonText,
                AcceptAction = async () =>
                {
                    _popupHelper.HidePopup();
                    await ExecutePaymentFlowAsync(paymentFlowService, reinstatementDetails, policy, renewalTerm, billingDetails, renewalBillingDetails);
                },
                AcceptButtonTitle = AppResources.RoadSideContinue,
                AllowBackgroundTapToClose = true
            });
        }

        private async Task ExecutePaymentFlowAsync(
            IPaymentFlowService paymentFlowService,
            ReinstatementDetailsModel reinstatementDetails,
            PolicyModel policy,
            PolicyModel renewalTerm,
            BillingDetailsModel billingDetails,
            BillingDetailsModel renewalBillingDetails)
        {
            // The final flag is true when a renewal-term policy was found.
            await paymentFlowService.ExecutePaymentFlow(reinstatementDetails, policy, renewalTerm, billingDetails, renewalBillingDetails, renewalTerm != null);
        }
    }
}
