/*
 * Holds a policy's document lists for the UI and passes download requests to IDocumentsService.
 * Each method takes an optional policy and falls back to
 * IServiceOrchestrator.GetDefaultPolicyAsync when none is given.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents
{
    public class DocumentsViewModel : BaseViewModel, IDocumentsViewModel
    {
        private readonly IDocumentsService _documentsService;
        private readonly IServiceOrchestrator _serviceOrchestrator;

        /// <summary>
        /// Both lists start as empty response objects, so bindings see non-null values before
        /// LoadDocumentsAsync runs.
        /// </summary>
        public ListResponse<PolicyDocumentModel> PolicyDocuments { get; set; } = new ListResponse<PolicyDocumentModel>();
        public ListResponse<PolicyDocumentModel> PolicyContracts { get; set; } = new ListResponse<PolicyDocumentModel>();

        public DocumentsViewModel(IDocumentsService documentsService, IServiceOrchestrator serviceOrchestrator)
        {
            _documentsService = documentsService;
            _serviceOrchestrator = serviceOrchestrator;
        }

        public async Task LoadDocumentsAsync(IPolicy selectedPolicy = null)
        {
            if (selectedPolicy == null)
                selectedPolicy = await _serviceOrchestrator.GetDefaultPolicyAsync();

            PolicyDocuments = await _documentsService.GetPolicySummaryDocumentsAsync(selectedPolicy);

            // Contracts are fetched only for non-household policies; for a household policy
            // PolicyContracts keeps its previous value, which may come from an earlier load of
            // another policy.
            if (!(selectedPolicy is HouseholdPolicyModel))
                PolicyContracts = await _documentsService.GetPolicyContractsAsync(selectedPolicy);
        }

        public async Task<string> DownloadPolicySummaryDocumentAsync(string libraryIndex, IPolicy selectedPolicy = null)
        {
            if (selectedPolicy == null)
                selectedPolicy = await _serviceOrchestrator.GetDefaultPolicyAsync();

            // Only Value is returned: the success flag and messages are dropped, so a caller sees
            // a failure only through the Value that the failure response holds.
            return (await _documentsService.DownloadPolicySummaryDocumentAsync(selectedPolicy, libraryIndex)).Value;
        }

        public async Task<string> DownloadPolicyContractAsync(string libraryIndex, IPolicy selectedPolicy = null)
        {
            if (selectedPolicy == null)
                selectedPolicy = await _serviceOrchestrator.GetDefaultPolicyAsync();

            return (await _documentsService.DownloadPolicyContractAsync(selectedPolicy, libraryIndex)).Value;
        }
    }
}
