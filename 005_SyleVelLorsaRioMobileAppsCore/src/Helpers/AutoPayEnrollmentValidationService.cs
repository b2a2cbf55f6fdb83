/*
 * Decides what happens when the user asks to enroll in automatic payments: with an outstanding
 * balance it shows a popup that blocks enrollment and offers to make a payment, otherwise it opens
 * the automatic payments management screen for the current policy. Before branching it loads the
 * current policy, the reinstatement state, the renewal term policy and the renewal billing
 * details, so the popup's accept action can pass them all to the payment flow. The constructor
 * resolves its four dependencies from the app-wide service container.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using Microsoft.Extensions.DependencyInjection;
using App = SyleVel.LorsaRio.Maui.App;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

public class AutoPayEnrollmentValidationService : IAutoPayEnrollmentValidationService
{
    private readonly IPopUpHelper _popupHelper;
    private readonly INavigationService _navigationService;
    private readonly StateManagerContainer _stateManagerContainer;
    private readonly IPaymentFlowService _paymentFlowService;

    /// <summary>
    /// Each dependency is resolved from App.Services when the object is built, so the container
    /// must already exist, and GetRequiredService throws if any of them is not registered.
    /// </summary>
    public AutoPayEnrollmentValidationService()
    {
        _popupHelper = App.Services.GetService<IServiceProvider>()!.GetRequiredService<IPopUpHelper>();
        _navigationService = App.Services.GetService<IServiceProvider>()!.GetRequiredService<INavigationService>();
        _stateManagerContainer = App.Services.GetService<IServiceProvider>()!.GetRequiredService<StateManagerContainer>();
        _paymentFlowService = App.Services.GetService<IServiceProvider>()!.GetRequiredService<IPaymentFlowService>();
    }

    public async Task CheckAndEnrollInAutoPay(bool hasOutStandingBalance, BillingDetailsModel billingDetails)
    {
        // These four lookups run on both branches, although only the outstanding-balance popup
        // uses the reinstatement and renewal values.
        var policy = await PolicyHelpers.GetCurrentOrDefaultPolicy();
        var reinstatementDetails = await _stateManagerContainer.Session.GetAsync<ReinstatementDetailsModel?>("ReinstatementState");
        var renewalTerm = await PolicyHelpers.GetPolicyByTerm(PolicyTerm.Renewal);
        var renewalBillingDetails = await _stateManagerContainer.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(PolicyTerm.Renewal));

        if (hasOutStandingBalance)
        {
            var autoPayMessage =
                $"Enrollment in Automatic Payments is not currently available " +
                $"because there is an outstanding balance of {billingDetails.MinimumAmountDue.GetValueOrDefault().ToString("C2")}. " +
                $"Once that payment is processed, you can enroll in Automatic Payments.";

            await _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = string.Empty,
                Description = autoPayMessage,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = _popupHelper.HidePopup,
                DeclineButtonTitle = AppResources.CancelButtonText,
                AcceptAction = async () =>
                {
                    // The last argument is true only when a renewal term policy was found.
                    await _paymentFlowService.ExecutePaymentFlow(
                        reinstatementDetails,
                        policy,
                        renewalTerm,
                        billingDetails,
                        renewalBillingDetails,
                        renewalTerm != null);
                    // The popup is hidden only after the payment flow task has completed.
                    _popupHelper.HidePopup();
                },
                AcceptButtonTitle = "Make a Payment",
                AllowBackgroundTapToClose = true,
            });
        }
        else
        {
            // With no balance due, enrollment goes straight to the management screen, carrying the
            // current policy.
            await _navigationService.PushViewModel<ManageAutomaticPaymentsViewModel>(new NavModel { Policy = policy });
        }
    }
}
