/*
 * Holds the listed summary documents and contracts as ListResponse properties and declares loading
 * and download methods. Each of these methods takes an optional policy term that defaults to null,
 * so callers may omit it.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents;

public interface IDocumentsViewModel : IBaseViewModel
{
    ListResponse<PolicyDocumentModel> PolicyDocuments { get; set; }
    ListResponse<PolicyDocumentModel> PolicyContracts { get; set; }
    Task LoadDocumentsAsync (IPolicy selectedPolicyTerm = null);
    /// <summary>
    /// Returns the downloaded document as a bare string, not in the ValueResponse that the
    /// documents service uses.
    /// </summary>
    Task<string> DownloadPolicySummaryDocumentAsync (string libraryIndex, IPolicy selectedPolicyTerm = null);
    Task<string> DownloadPolicyContractAsync (string libraryIndex, IPolicy selectedPolicyTerm = null);
}
