/*
 * Declares document operations for a policy. It can list summary documents and contracts, and
 * download either kind by library index. Each download returns a string inside a ValueResponse. It
 * also checks whether the policy is ePosting, returning a bare bool.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents;

public interface IDocumentsService
{
    Task<ListResponse<PolicyDocumentModel>> GetPolicySummaryDocumentsAsync (IPolicy policy);
    Task<ListResponse<PolicyDocumentModel>> GetPolicyContractsAsync (IPolicy policy);
    /// <summary>
    /// Both downloads take the policy plus a library index string.
    /// </summary>
    Task<ValueResponse<string>> DownloadPolicySummaryDocumentAsync (IPolicy policy, string libraryIndex);
    Task<ValueResponse<string>> DownloadPolicyContractAsync (IPolicy policy, string libraryIndex);
    
    /// <summary>
    /// Determines if the policy is ePosting.
    /// </summary>
    Task<bool> IsEPostingPolicy (IPolicy policy);
}
