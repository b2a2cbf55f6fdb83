/*
 * Declares a single lookup that returns a policy's past payments as a list response, keyed by
 * policy number.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.History
{
    public interface IPaymentHistoryService
    {
        Task<ListResponse<HistoricPaymentModel>> GetPaymentHistoryAsync(string policyNumber);
    }
}
