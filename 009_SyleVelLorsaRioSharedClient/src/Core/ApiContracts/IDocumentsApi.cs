using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Policy documents and contracts of policies that are not household policies (those go through
/// IHouseholdApi). A download returns the document as a base64 string.
/// </summary>
public interface IDocumentsApi
{
    [Post("/Documents/GetPolicySummaryDocs")]
    Task<ApiResponse<GetPolicySummaryDocsResponse>> GetPolicySummaryDocumentsAsync(GetPolicySummaryDocsRequest request);

    [Post("/Documents/GetPolicyContracts")]
    Task<ApiResponse<GetPolicyRelatedInsertsDocsResponse>> GetPolicyContractsAsync(GetPolicySummaryDocsRequest request);

    [Post("/Documents/DownloadPolicySummaryDocument?libraryIndex={libraryIndex}")]
    Task<ApiResponse<string>> DownloadPolicySummaryDocumentAsync(GetPolicySummaryDocsRequest request, [Query] string libraryIndex);

    [Post("/Documents/DownloadPolicyContract?libraryIndex={libraryIndex}")]
    Task<ApiResponse<string>> DownloadPolicyContractAsync(GetPolicySummaryDocsRequest request, [Query] string libraryIndex);
}
