/*
 * Declares Refit calls for policy changes. GetBundle reads a bundle back. The Add, Remove, Change
 * and ApplyCoverage calls edit it. Validate, PreviewBundle, GetBillingSummaryAsync, FinishBundle
 * and the payment calls check, price and close it; the interface itself enforces no order. POST
 * methods send their request as the body and GET methods send their arguments as query parameters.
 * Every reply arrives in an ApiResponse, so a failing status is read from the wrapper rather than
 * thrown.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Refit contract for policy changes (endorsements). A change is built up as a bundle on the server,
/// named by its key, then previewed, paid and finished.
/// </summary>
public interface IEndorsementApi
{
    [Get("/Endorsement/GetBundle")]
    Task<ApiResponse<BundleResponse>> GetBundle(string key);

    /// <summary>
    /// Refit leaves a null postalCode out of the query, so the call can be made with the state
    /// alone.
    /// </summary>
    [Get("/Endorsement/GetIsMoratorium")]
    Task<ApiResponse<bool>> GetIsMoratoriumAsync(string state, PostalCode? postalCode);

    /// <summary>
    /// Has the same name and reply type as
    /// IEndorsementBridgeApi.IsPolicyEligibleForEndorsementsAsync but is served under the
    /// /Endorsement route.
    /// </summary>
    [Get("/Endorsement/IsPolicyEligibleForEndorsements")]
    Task<ApiResponse<bool>> IsPolicyEligibleForEndorsementsAsync(string policyNumber);

    [Post("/Endorsement/CreateEndorsement")]
    Task<ApiResponse<StartEndorsementBundleResponse>> CreateEndorsementAsync(StartEndorsementBundleRequest request);

    [Post("/Endorsement/AddDriver")]
    Task<ApiResponse<AddDriverBundleResponse>> AddDriverAsync(AddDriverBundleRequest request);

    [Post("/Endorsement/AddVehicle")]
    Task<ApiResponse<AddVehicleBundleResponse>> AddVehicleAsync(AddVehicleBundleRequest request);

    /// <summary>
    /// Posts a VehicleHistoryBundleRequest but reads back the AddVehicleBundleResponse type that
    /// AddVehicleAsync uses.
    /// </summary>
    [Post("/Endorsement/VehicleHistory")]
    Task<ApiResponse<AddVehicleBundleResponse>> VehicleHistoryAsync(VehicleHistoryBundleRequest request);

    [Post("/Endorsement/RemoveDriver")]
    Task<ApiResponse<RemoveDriverBundleResponse>> RemoveDriverAsync(RemoveDriverBundleRequest request);

    [Post("/Endorsement/RemoveVehicle")]
    Task<ApiResponse<RemoveVehicleBundleResponse>> RemoveVehicleAsync(RemoveVehicleBundleRequest request);

    [Post("/Endorsement/GetEndorsementHistory")]
    Task<ApiResponse<EndorsementHistoryBundleResponse>> GetEndorsementHistoryAsync(EndorsementHistoryBundleRequest request);

    [Post("/Endorsement/SyncUnderwritingQuestions")]
    Task<ApiResponse<UnderwritingQuestionsBundleResponse>> SyncUnderwritingQuestionsAsync(UnderwritingQuestionsBundleRequest request);

    [Post("/Endorsement/AddAdditionalInterest")]
    Task<ApiResponse<AddAdditionalInterestBundleResponse>> AddAdditionalInterestAsync(AddAdditionalInterestBundleRequest request);

    [Post("/Endorsement/ChangeAdditionalInterest")]
    Task<ApiResponse<ChangeAdditionalInterestBundleResponse>> ChangeAdditionalInterestAsync(ChangeAdditionalInterestBundleRequest request);

    [Post("/Endorsement/RemoveAdditionalInterest")]
    Task<ApiResponse<RemoveAdditionalInterestBundleResponse>> RemoveAdditionalInterestAsync(RemoveAdditionalInterestBundleRequest request);

    [Post("/Endorsement/ApplyCoverage")]
    Task<ApiResponse<ApplyCoveragesBundleResponse>> ApplyCoverage(ApplyCoveragesBundleRequest request);

    [Post("/Endorsement/GetEndorsementRateChange")]
    Task<ApiResponse<PolicyRateChangeResponse>> GetEndorsementRateChangeAsync(PolicyRateChangeRequest response);

    [Post("/Endorsement/Validate")]
    Task<ApiResponse<ValidateBundleResponse>> Validate(ValidateBundleRequest request);

    /// <summary>
    /// Replies with StartEndorsementBundleResponse, the type CreateEndorsementAsync also returns.
    /// </summary>
    [Post("/Endorsement/PreviewBundle")]
    Task<ApiResponse<StartEndorsementBundleResponse>> PreviewBundle(PreviewBundleRequest request);

    [Post("/Endorsement/GetBillingSummary")]
    Task<ApiResponse<BillingSummaryBundleResponse>> GetBillingSummaryAsync(BillingSummaryBundleRequest request);

    [Post("/Endorsement/FinishBundle")]
    Task<ApiResponse<FinishEndorsementBundleResponse>> FinishBundle(FinishEndorsementBundleRequest request);

    /// <summary>
    /// The four payment calls come in two pairs. Each Save variant takes the derived request type
    /// that adds CustomerPaySave, CustomerPayDefault and CustomerPayID, and all four reply with
    /// EndorsementPaymenConfirmationResponse. The reinstatement request types derive from the Save
    /// types, so they also type-check as arguments to the Save calls.
    /// </summary>
    [Post("/Endorsement/ApplyCreditCardPayment")]
    Task<ApiResponse<EndorsementPaymenConfirmationResponse>> ApplyCreditCardPayment(ApplyCreditCardPaymentRequest request);

    [Post("/Endorsement/ApplyCreditCardSavePayment")]
    Task<ApiResponse<EndorsementPaymenConfirmationResponse>> ApplyCreditCardSavePayment(ApplyCreditCardSavePaymentRequest request);

    /// <summary>
    /// Takes the e-check request types although the path says Check.
    /// </summary>
    [Post("/Endorsement/ApplyCheckPayment")]
    Task<ApiResponse<EndorsementPaymenConfirmationResponse>> ApplyCheckPayment(ApplyECheckPaymentRequest request);

    [Post("/Endorsement/ApplyCheckSavePayment")]
    Task<ApiResponse<EndorsementPaymenConfirmationResponse>> ApplyCheckSavePayment(ApplyECheckSavePaymentRequest request);

    [Post("/Endorsement/GetAvailableCoverages")]
    Task<ApiResponse<AvailableCoveragesBundleResponse>> GetAvailableCoverages(AvailableCoveragesBundleRequest request);
}
