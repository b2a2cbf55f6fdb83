/*
 * Fetches policy documents, payment history and reinstatement details wrapped in list or value
 * response types, and can clear all cached data.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.History;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface INetworkCache
    {
        Task ClearAllCache();
        /// <summary>
        /// Documents are looked up by the policy term object, while the other two lookups take a
        /// policy number string.
        /// </summary>
        Task<ListResponse<PolicyDocumentModel>> GetPolicySummaryDocumentsAsync(IPolicy PolicyTerm);
        public Task<ListResponse<HistoricPaymentModel>> GetPaymentHistoryAsync(string PolicyNumber);
        Task<ValueResponse<ReinstatementDetailsModel>> GetReinstatementDetailsAsync(string policyNumber);
    }
}
