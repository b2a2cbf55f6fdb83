/*
 * Declares one query for a policy's installment schedule, which the caller can narrow with
 * optional arguments.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule
{
    public interface IPaymentScheduleService
    {
        /// <summary>
        /// With the defaults (an empty method string, draft day 0 and both flags false), a caller
        /// need pass only the policy and the user name.
        /// </summary>
        Task<ListResponse<ScheduledInstallmentModel>> GetPaymentScheduleAsync(IPolicy policy, string userName, string desiredPaymentMethod = "", int desiredDraftDay = 0, bool includeBilled = false, bool unbundle = false);
    }
}
