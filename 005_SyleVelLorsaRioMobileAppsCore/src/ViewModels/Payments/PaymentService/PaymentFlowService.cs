/*
 * Chooses which payment page to push for a policy. A cancelled policy with money owed goes to the
 * reinstatement page. Anything else goes to ChoosePaymentAmountViewModel, carrying the current
 * policy and billing when an amount is due, or the renewal pair when nothing is due and a renewal
 * is available.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService;

/// <summary>
/// Service responsible for handling the payment flow logic based on policy status, reinstatement details,
/// and billing information.
/// </summary>
public class PaymentFlowService(INavigationService navigationService) : IPaymentFlowService
{
    public readonly INavigationService _navigationService = navigationService;

    public async Task ExecutePaymentFlow(
        ReinstatementDetailsModel? reinstatementDetails,
        PolicyModel? policy,
        PolicyModel? renewalPolicy,
        BillingDetailsModel billingDetails,
        BillingDetailsModel? renewalDetails,
        bool IsRenewalAvailable)
    {
        // IsCancelled == true also covers a null policy or Flags. Example: cancelled with
        // AmountDueToReinstate 0 and OutstandingBalance 120 still takes this branch, while both at
        // 0 falls through to the billing checks.
        if (policy?.Flags?.IsCancelled == true && reinstatementDetails != null &&
           (reinstatementDetails.AmountDueToReinstate > 0 || reinstatementDetails.OutstandingBalance > 0))
        {
            // The title depends on eligibility: eligible policies get the reinstate wording,
            // others the payment wording.
            await _navigationService.PushViewModel<ReinstatementViewModel>(
                new NavModel
                {
                    Title = reinstatementDetails.IsEligible ? "Reinstate Policy" : "Make A Payment"
                },
                false, false, false
            );
        }
        else
        {
            if (billingDetails.HasAmountDue)
            {
                await _navigationService.PushViewModel<ChoosePaymentAmountViewModel>(
                    new NavModel
                    {
                        Policy = policy,
                        BillingDetails = billingDetails
                    }
                );
            }
            else
            {
                // With nothing due, an available renewal swaps in both the renewal policy and its
                // billing details, which may be null; otherwise the current pair is passed.
                await _navigationService.PushViewModel<ChoosePaymentAmountViewModel>(
                    new NavModel
                    {
                        Policy = IsRenewalAvailable ? renewalPolicy : policy,
                        BillingDetails = IsRenewalAvailable ? renewalDetails : billingDetails
                    }
                );
            }
        }
    }
}
