/*
 * Declares an asynchronous payment flow that takes reinstatement details, the current and renewal
 * policies, their billing details, and a renewal-availability flag.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments.PaymentService
{
    public interface IPaymentFlowService
    {
        /// <summary>
        /// Returns a plain Task, so callers can await completion or catch an exception, but get no
        /// result.
        /// </summary>
        Task ExecutePaymentFlow(
            ReinstatementDetailsModel reinstatementDetails,
            PolicyModel policy,
            PolicyModel renewalPolicy,
            BillingDetailsModel billingDetails,
            BillingDetailsModel renewalDetails,
            bool IsRenewalAvailable);
    }
}
