/*
 * Reads and updates policy data: terms, details by id or by number and term, renewal, billing,
 * reinstatement, coverages, company and configuration data, phone numbers and email. It also
 * covers requote checks, marketing data and policy notes. Reads keyed by simple values mostly use
 * GET with query values, while writes and complex requests mostly use POST with a JSON body.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.PLConfigInfo;
using SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
  public interface IPolicyApi
  {
    [Get("/Policy/GetPolicyTerms")]
    Task<ApiResponse<LoadPolicyTermsResponse>> GetPolicyTermsAsync(string policyNumber);

    /// <summary>
    /// The two GetPolicyDetailsAsync overloads go to different endpoints: this one takes a policy
    /// id, and the next takes a policy number plus a term.
    /// </summary>
    [Get("/Policy/GetPolicyInformationByPolicyId")]
    Task<ApiResponse<PolicyResponse>> GetPolicyDetailsAsync(int policyId);

    [Get("/Policy/GetPolicyInformationByTerm")]
    Task<ApiResponse<PolicyResponse>> GetPolicyDetailsAsync(string policyNumber, int policyTerm);

    [Get("/Policy/IsRenewalTermAvailable")]
    Task<ApiResponse<bool>> GetIsRenewalTermAvailableAsync(string policyNumber);

    [Get("/Policy/GetRenewalTermInfo")]
    Task<ApiResponse<LoadPolicyTermsResponse>> GetRenewalTermInfoAsync(string policyNumber);

    [Get("/Policy/GetBillingsDetailsByPolicyID")]
    Task<ApiResponse<BillingDetailsResponse>> GetBillingDetailsAsync(int policyId, string product);

    /// <summary>
    /// Unlike GetBillingDetailsAsync, the policy id here is a string, and all four values go into
    /// the query string.
    /// </summary>
    [Get("/Policy/GetAdditionalBillingsDetails")]
    Task<ApiResponse<BillingDetailsResponse>> GetAdditionalBillingDetailsAsync(string policyId, string product, string policyNumber, string policyStatus);

    [Get("/Reinstatement/GetReinstatementDetails")]
    Task<ApiResponse<GetReinstatementDetailsResponse>> GetReinstatementDetailsAsync(string policyNumber);

    /// <summary>
    /// Both int arguments go into the query string.
    /// </summary>
    [Get("/Policy/IsSelfPropelledVehiclePolicy")]
    Task<ApiResponse<bool>> GetIsSelfPropelledVehiclePolicy(int endorsementNumber, int policyId);

    [Get("/Policy/LoadShallowPolicyByPolicyNumber")]
    Task<ApiResponse<PolicyResponse>> GetShallowPolicyDetailsAsync(string policyNumber);

    [Post("/Policy/UpdateEmailAddress")]
    Task<ApiResponse<UpdateEmailResponse>> UpdateEmailAddressAsync(UpdateEmailRequest request);

    [Post("/Policy/UpdatePolicyPhoneNumbers")]
    Task<ApiResponse<UpdatePolicyPhoneNumbersResponse>> UpdatePhoneNumbersAsync(UpdatePolicyPhoneNumbersRequest request);

    /// <summary>
    /// A POST whose only argument is an int, so policyId goes into the query string and no body is
    /// sent; IProfileApi.GetPhoneNumbersAsync targets the same route.
    /// </summary>
    [Post("/Policy/LoadPhoneNumbersByPolicyId")]
    Task<ApiResponse<LoadPhoneNumbersResponse>> LoadPhoneNumbersAsync(int policyId);

    [Post("/Policy/GetCompanyInformation")]
    Task<ApiResponse<GetCompanyInfoResponse>> GetCompanyInformationAsync(GetCompanyInfoRequest request);

    [Get("/Policy/HasAMEPolicy")]
    Task<ApiResponse<bool>> HasAMEPolicyAsync(int policyId);

    [Get("/Policy/GetAllActiveCoverages")]
    Task<ApiResponse<GetAllCoveragesResponse>> GetAllActiveCoveragesAsync(int policyId);

    [Post("/Policy/GetPLConfigInfo")]
    Task<ApiResponse<GetPLConfigInfoResponse>> GetPLConfigInfoAsync(GetPLConfigInfoRequest request);


    /// <summary>
    /// GetRequoteBridgeURL and IsRequoteEligible share RequoteURLRequest, so one request object can
    /// be used for both calls.
    /// </summary>
    [Post("/Policy/GetRequoteBridgeURL")]
    Task<ApiResponse<RequoteURLResponse>> GetRequoteBridgeURL(RequoteURLRequest request);

    [Post("/Policy/IsRequoteEligible")]
    Task<ApiResponse<bool>> IsRequoteEligible(RequoteURLRequest request);

    [Post("/Policy/SaveMarketingInfoData")]
    Task<ApiResponse<bool>> SaveMarketingInfoDataAsync(SaveMarketingInfoDataRequest request);

    /// <summary>
    /// A GET that still sends the request object as a body through [Body].
    /// </summary>
    [Get("/Policy/HasPhysicalDamageRestriction")]
    Task<ApiResponse<bool>> HasPhysicalDamageRestrictionAsync([Body]HasPhysicalDamageRestrictionRequest request);

    [Post("/Policy/AddPolicyNote")]
    Task<ApiResponse<GenericResponse>> AddPolicyNoteAsync(AddPolicyNoteRequest request);
  }
}
