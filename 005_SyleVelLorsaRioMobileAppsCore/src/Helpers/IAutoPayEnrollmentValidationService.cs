/*
 * Decides, from an outstanding-balance flag and billing details, whether to enroll in AutoPay; the
 * returned Task carries no value.
 */
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public interface IAutoPayEnrollmentValidationService
    {
        Task CheckAndEnrollInAutoPay(bool hasOutStandingBalance, BillingDetailsModel billingDetails);
    }
}
