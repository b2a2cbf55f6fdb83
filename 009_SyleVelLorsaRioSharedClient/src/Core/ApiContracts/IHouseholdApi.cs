/*
 * Household-level calls, declared as a Refit interface: each method is one POST under /Household.
 * Each method returns the server's reply wrapped in ApiResponse<T>, so a non-success status
 * appears on the response object instead of being thrown. The calls are independent: none relies
 * on state left by another call, and they can be made in any order.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Household;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.UpdateContactInfo;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
    public interface IHouseholdApi
  {
    /// <summary>
    /// The FormType argument fills the formType placeholder in the route, and the request object is
    /// sent as the JSON body.
    /// </summary>
    [Post("/Household/GetPolicySummaryDocs?formType={FormType}")] 
    Task<ApiResponse<GetPolicySummaryDocsResponse>> GetPolicySummaryDocumentsAsync([Query] int FormType, GetPolicySummaryDocsRequest request); 
    
    /// <summary>
    /// The reply content is a plain string, and libraryIndex goes into the query string next to the
    /// same request type used to list the summary documents.
    /// </summary>
    [Post("/Household/DownloadPolicySummaryDocument?libraryIndex={libraryIndex}")] 
    Task<ApiResponse<string>> DownloadPolicySummaryDocumentAsync(GetPolicySummaryDocsRequest request, [Query] string libraryIndex); 

    [Post("/Household/ConfirmGoPaperless")] 
    Task<ApiResponse<ConfirmGoPaperlessResponse>> ConfirmAsync(ConfirmGoPaperlessRequest request);

    [Post("/Household/EnrollGoPaperless")] 
    Task<ApiResponse<EnrollGoPaperlessResponse>> EnrollAsync(EnrollGoPaperlessRequest request);

    [Post("/Household/UpdateContactInfo")]
    Task<ApiResponse<PolicyResponse>> UpdateContactInfo(UpdateContactInfoRequest request);

    /// <summary>
    /// Shares UndeliverableMailRequest with UndeliverableMailNotificationUpdate, so one request
    /// object can serve both calls.
    /// </summary>
    [Post("/Household/UndeliverableMailNotification")]
    Task<ApiResponse<UndeliverableMailNotificationResponse>> UndeliverableMailNotification(UndeliverableMailRequest request);

    /// <summary>
    /// Records the action taken on the policy's undeliverable-mail notice; the answer carries its
    /// correlation id.
    /// </summary>
    [Post("/Household/UndeliverableMailNotificationUpdate")]
    Task<ApiResponse<UpdateActionTakenResponse>> UndeliverableMailNotificationUpdate(UndeliverableMailRequest request);

    [Post("/Household/CreateWelcomeLetterJobId")]
    Task<ApiResponse<WelcomeLetterJobIdResponse>> CreateWelcomeLetterJobId(WelcomeLetterJobIdRequest request);

    [Post("/Household/GetStructuresWithMortgageeBill")]
    Task<ApiResponse<StructuresWithMortgageeBillResponse>> GetStructuresWithMortgageeBill(StructuresWithMortgageeBillRequest request);
  }
}
