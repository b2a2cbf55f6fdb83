/*
 * Declares two payment submissions, a regular one and one for endorsements. Each takes the
 * authenticated user, the policy and the payment and returns a string inside a ValueResponse.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
    public interface IApplyPaymentService
    {
        Task<ValueResponse<string>> ApplyPaymentAsync(AuthenticatedUserModel user, IPolicy policy, PaymentModel payment);
        Task<ValueResponse<string>> ApplyEndorsementPaymentAsync(AuthenticatedUserModel user, IPolicy policy, PaymentModel payment);
    }
}
