/*
 * Declares a Refit HTTP contract for a quote-sales back end. Refit generates the client, which
 * serializes each call's arguments, sends them to the attributed route and deserializes the reply.
 * Most calls carry a QuoteContext, or a QuoteRequest<T> wrapping a payload, and get their data
 * back inside ValueResponse, ListResponse or QuoteResponse. Methods typed ApiResponse<...> hand
 * the caller the status code and any error without throwing. Methods typed with the response
 * object directly throw Refit's ApiException on a non-success status, so callers must pick their
 * error handling to match each signature.
 */
#region

using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.Standard.Models.Api.Discount;
using SyleVel.Standard.Models.Api.Esignature;
using SyleVel.Standard.Models.Api.ModelDefaults;
using SyleVel.Standard.Models.Api.Partner;
using SyleVel.Standard.Models.Api.VehicleData;
using SyleVel.Standard.Models.Common;
using SyleVel.Standard.Models.Container.Underwriting;
using SyleVel.Standard.Models.Container.VendorData.VehicleData;
using SyleVel.Standard.Models.Enums;
using Refit;

#endregion

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
/// <summary>
/// The routes fall under a few controller path segments: Quote, QuoteLookup, QuoteRate,
/// QuoteReports and QuoteCoverages below /Sales, plus Esignature outside it. The segment in each
/// attribute, not the region a method sits in, decides which server endpoint answers.
/// </summary>
public interface IQuoteApi
{
    #region Lookup

    /// <summary>
    /// Uses the QuoteLookup segment while its neighbours use Quote, so moving a method between
    /// regions must not change its route string.
    /// </summary>
    [Post("/Sales/QuoteLookup/GetPriorLiabilityLimits")]
    Task<ApiResponse<ValueResponse<PriorLiabilityLimits>>> GetPriorLiabilityLimits(
        QuoteContext request);

    [Post("/Sales/Quote/GetAvailableMoneySavers")]
    Task<ApiResponse<ValueResponse<MoneySaverOptionsApiResponse>>> GetAvailableMoneySaversAsync(QuoteContext request);

    [Post("/Sales/Quote/GetAllAvailableDiscounts")]
    Task<ApiResponse<ValueResponse<List<QuoteAvailableDiscount>>>> GetAllAvailableDiscountsAsync(QuoteContext request);

    /// <summary>
    /// discountID is a simple string that appears nowhere in the route, so Refit sends it as a
    /// query-string value next to the posted context.
    /// </summary>
    [Post("/Sales/Quote/GetIsDiscountAvailable")]
    Task<ApiResponse<ValueResponse<bool>>> GetIsDiscountAvailableAsync(QuoteContext request, string discountID);

    [Post("/Sales/Quote/GetChatAvailability")]
    Task<ApiResponse<ValueResponse<string>>> GetChatAvailabilityAsync(QuoteContext request);
    
    /// <summary>
    /// A GET with four string arguments and no body: Refit turns each one into a query-string
    /// parameter named after the argument, so renaming a parameter changes the wire format.
    /// </summary>
    [Get("/Sales/Quote/GetTheme")]
    Task<ApiResponse<ValueResponse<GetThemeApiResponse>>> GetThemeAsync(string theme, string product, string state, string planCode);

    [Get("/Sales/Quote/GetContactPhoneNumber")]
    Task<ApiResponse<ValueResponse<string>>> GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme);
    
    [Post("/Sales/Quote/GetFraudPhoneNumber")]
    Task<ApiResponse<ValueResponse<string>>> GetFraudPhoneNumberAsync(QuoteContext request, string department);

    /// <summary>
    /// The reply is a dictionary of untyped objects, so callers must convert each value themselves
    /// before using it.
    /// </summary>
    [Post("/Sales/Quote/GetQuoteData")]
    Task<ApiResponse<ValueResponse<Dictionary<string, object>>>> GetQuoteData(QuoteRequest<string[]> request);

    /// <summary>
    /// Wraps QuoteResponse in ApiResponse, so a failed status surfaces on the returned object
    /// rather than as an exception, unlike DeleteDriver and SaveDriverAsync below.
    /// </summary>
    [Post("/Sales/Quote/GetLoadQuoteData")]
    Task<ApiResponse<QuoteResponse<GetQuoteDataResponse>>> GetLoadQuoteDataAsync(QuoteRequest<GetQuoteDataRequest> request);

    [Post("/Sales/Quote/QuoteHasRatingDateAdjustment")]
    Task<ApiResponse<ValueResponse<bool>>> QuoteHasRatingDateAdjustmentAsync(QuoteRequest<GetQuoteDataRequest> request);

    [Post("/Sales/Quote/SaveQuoteMarketingInfoData")]
    Task<ApiResponse<ValueResponse<bool>>> SaveQuoteMarketingInfoDataAsync(QuoteRequest<List<QuoteMarketingDataPoints>> request);

    /// <summary>
    /// Takes LookupService.PageName and LookupService.FieldName, which are nested types, not the
    /// unqualified PageName used by the rules calls further down; passing one for the other will
    /// not compile.
    /// </summary>
    [Post("/Sales/QuoteLookup/GetGeneralAvailabilityOptions")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetGeneralAvailabilityOptionsAsync(QuoteContext request, LookupService.PageName pageName, LookupService.FieldName fieldName, HeaderMode headerMode);

    [Post("/Sales/QuoteLookup/GetPrimaryUseOptions")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetPrimaryUseOptionsAsync(QuoteContext request, string vehicleCategory);

    /// <summary>
    /// Returns QuoteResponse directly, so a non-success status throws ApiException. driverId is
    /// sent as a query value alongside the request.
    /// </summary>
    [Post("/Sales/Quote/DeleteDriver")]
    Task<QuoteResponse<QuoteDriver>> DeleteDriver(QuoteRequest<QuoteDriver> request, int driverId);

    [Post("/Sales/Quote/DeleteVehicle")]
    Task<QuoteResponse<QuoteVehicle>> DeleteVehicle(QuoteRequest<QuoteVehicle> request, int vehicleId);

    [Post("/Sales/QuoteLookup/GetAnnualUsage")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetAnnualUsageAsync(QuoteContext request);
    
    [Post("/Sales/Quote/GetRVTypes")]
    Task<ApiResponse<ListResponse<RVCombinedClassificationApiResponse>>> GetRVTypesAsync(QuoteContext request);

    /// <summary>
    /// Takes no arguments at all, so the year list cannot depend on quote state.
    /// </summary>
    [Get("/Sales/Quote/GetVehicleYears")]
    Task<ApiResponse<ListResponse<int>>> GetVehicleYearsAsync();

    [Post("/Sales/Quote/GetVehicleMakes")]
    Task<ApiResponse<ListResponse<MakeDisplayData>>> GetVehicleMakesAsync(QuoteRequest<GetVehicleDataRequest> request);

    [Post("/Sales/Quote/GetVehicleModels")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetVehicleModelsAsync(QuoteRequest<GetVehicleDataRequest> request);
    
    [Post("/Sales/Quote/GetRVVehicleSlides")]
    Task<ApiResponse<ListResponse<int>>> GetRVVehicleSlidesAsync(QuoteRequest<GetVehicleDataRequest> request);

    [Post("/Sales/Quote/GetVehicleBodyStyles")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetVehicleBodyStylesAsync(QuoteRequest<GetVehicleDataRequest> request);

    [Post("/Sales/Quote/GetNadaData")]
    Task<ApiResponse<ValueResponse<NadaData>>> GetNadaDataAsync(QuoteRequest<GetVehicleDataRequest> request);

    /// <summary>
    /// The result pairs a flag with an address, readable as Item1 and Item2 of the tuple.
    /// </summary>
    [Post("/Sales/Quote/ValidateAddress")]
    Task<ApiResponse<ValueResponse<Tuple<bool, Address>>>> ValidateAddressAsync(QuoteContext request);

    /// <summary>
    /// policyID is an int with no route placeholder, so it travels as a query-string value on this
    /// GET.
    /// </summary>
    [Get("/Sales/Quote/GetProofCodes")]
    Task<ApiResponse<ListResponse<ProofCodeToDo>>> GetProofCodesAsync(int policyID);

    [Post("/Sales/QuoteLookup/GetCountyList")]
    Task<ApiResponse<ListResponse<string>>> GetCountyListAsync(QuoteContext context);

    [Post("/Sales/QuoteLookup/GetStateList")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetStateList(QuoteContext context);

    [Post("/Sales/QuoteRate/GetProhibitedRisks")]
    Task<ApiResponse<ValueResponse<Dictionary<string, List<string>>>>> GetProhibitedRisksAsync(QuoteContext context);

    /// <summary>
    /// QuoteContext is a complex object on a GET with no body, so Refit writes its properties into
    /// the query string instead of posting it; GetVehicleCategoryAsync and
    /// IsInstallmentAvailableAsync behave the same way.
    /// </summary>
    [Get("/Sales/QuoteRate/GetRequiredSignors")]
    Task<ApiResponse<ListResponse<int>>> GetRequiredSignorsAsync(QuoteContext context);

    [Get("/Sales/Quote/GetVehicleCategory")]
    Task<ApiResponse<ListResponse<int>>> GetVehicleCategoryAsync(QuoteContext context);

    [Get("/Sales/QuoteRate/IsInstallmentAvailable")]
    Task<ApiResponse<ValueResponse<bool>>> IsInstallmentAvailableAsync(QuoteContext context);

    [Post("/Sales/QuoteRate/SetPaymentMethodDefault")]
    Task<ApiResponse<ValueResponse<bool>>> SetPaymentMethodDefaultAsync(QuoteContext context);

    /// <summary>
    /// PageName here is unqualified, so it resolves from the imported enum namespaces and is a
    /// different type from LookupService.PageName.
    /// </summary>
    [Post("/Sales/QuoteRate/EvaluateBusinessRules")]
    Task<ApiResponse<ValueResponse<QuoteRulesResponse>>> EvaluateBusinessRulesAsync(QuoteContext context, PageName pageName);

    [Post("/Sales/QuoteRate/ExecuteApplicationRules")]
    Task<ApiResponse<ValueResponse<QuoteRefer>>> ExecuteApplicationRulesAsync(QuoteContext context, PageName pageName);

    [Post("/Sales/QuoteRate/RemoveRulesBeforeBind")]
    Task<ApiResponse<ValueResponse<bool>>> RemoveRulesBeforeBind(QuoteContext context);

    [Post("/Sales/QuoteRate/GetConsumerReportMessage")]
    Task<ApiResponse<ValueResponse<string>>> GetConsumerReportMessageAsync(QuoteContext context);

    [Post("/Sales/QuoteReports/OrderCredit")]
    Task<ApiResponse<ValueResponse<bool>>> OrderCreditAsync(QuoteContext context);

    [Post("/Sales/QuoteReports/OrderCurrentCarrier")]
    Task<ApiResponse<ValueResponse<bool>>> OrderCurrentCarrierAsync(QuoteContext context);

    [Post("/Sales/QuoteRate/GetAppliedDiscounts")]
    Task<ApiResponse<ValueResponse<IList<string>>>> GetAppliedDiscounts(QuoteContext context);

    [Post("/Sales/QuoteRate/SetPriorPolicyInfo")]
    Task<ApiResponse<ValueResponse<bool>>> SetPriorPolicyInfo(QuoteRequest<QuoteAdditionalData> request);

    [Post("/Sales/QuoteLookup/GetAdditionalInterestTypes")]
    Task<ApiResponse<ListResponse<KeyValuePair<string, string>>>> GetAdditionalInterestTypes(QuoteContext context);

    /// <summary>
    /// The request wrapper carries the VIN data request, and the reply returns it as a single
    /// ValueResponse, so callers read the result from that one value.
    /// </summary>
    [Post("/Sales/QuoteLookup/ValidateAndGetVinData")]
    Task<ApiResponse<ValueResponse<VehicleVinDataResponse>>> ValidateAndGetVinDataAsync(QuoteRequest<VehicleVinDataRequest> request);

    [Post("/Sales/Quote/ValidateQuoteContext")]
    Task<ApiResponse<QuoteResponse<QuoteLineOfBusiness>>> ValidateQuoteContextAsync(QuoteContext request);

    /// <summary>
    /// Like DeleteDriver, the bare QuoteResponse return means any non-success status throws instead
    /// of being inspectable.
    /// </summary>
    [Post("/Sales/Quote/Orchestrate")]
    Task<QuoteResponse<QuoteOrchestration>> OrchestrateAsync(QuoteRequest<QuoteOrchestration> request);

    [Post("/Sales/Quote/RemoveAdditionalInterest")]
    Task<ApiResponse<ValueResponse<bool>>> RemoveAdditionalInterest(QuoteRequest<LienholderInfoDataRequest> request);

    [Post("/Sales/Quote/SaveAdditionalInterest")]
    Task<ApiResponse<ValueResponse<bool>>> SaveAdditionalInterest(QuoteRequest<LienholderInfoDataRequest> request);

    [Post("/Sales/Quote/SavePrimaryDriver")]
    Task<QuoteResponse<QuoteDriver>> SavePrimaryDriverAsync(QuoteRequest<QuoteDriver> request);

    [Post("/Sales/Quote/SaveDriver")]
    Task<QuoteResponse<QuoteDriver>> SaveDriverAsync(QuoteRequest<QuoteDriver> request);

    [Post("/Sales/Quote/SaveVehicle")]
    Task<QuoteResponse<QuoteVehicle>> SaveVehicleAsync(QuoteRequest<QuoteVehicle> request);

    [Post("/Sales/Quote/ValidateVehicle")]
    Task<QuoteResponse<QuoteRefer>> ValidateVehicleAsync(QuoteRequest<QuoteVehicle> request);

    /// <summary>
    /// The payload is a tuple: a list of defaulted properties and a list of strings. The reply is
    /// another list of defaulted properties, so callers must take the returned list rather than
    /// assume the one they sent was changed.
    /// </summary>
    [Post("/Sales/QuoteRate/PopulateAndSetDefaultsUWQuestions")]
    Task<ApiResponse<ValueResponse<IList<DefaultedProperty>>>> PopulateAndSetDefaultsUWQuestionsAsync(QuoteRequest<Tuple<IList<DefaultedProperty>, IList<string>>> request);

    /// <summary>
    /// pageName is a plain string here, not an enum, and goes to the query string;
    /// SaveUWQuestionsAsync takes the same string form.
    /// </summary>
    [Post("/Sales/QuoteRate/CreateUWDisplayAndApplyConairOverrides")]
    Task<ApiResponse<ValueResponse<IList<UWQuestionDisplay>>>> CreateUWDisplayAndApplyConairOverridesAsync(QuoteContext context, string pageName);

    [Post("/Sales/QuoteRate/SaveUWQuestions")]
    Task<ApiResponse<ValueResponse<bool>>> SaveUWQuestionsAsync(QuoteRequest<List<UWQuestionDisplay>> request, string pageName);

    /// <summary>
    /// Returns QuoteResponse directly, so rating failures arrive as ApiException and callers need
    /// try/catch around it; ProcessBindAsync follows the same pattern.
    /// </summary>
    [Post("/Sales/Quote/GetRate")]
    Task<QuoteResponse<QuoteBillingDataResponse>> GetRateAsync(QuoteRequest<QuoteBillingDataRequest> request);

    [Post("/Sales/Quote/ProcessBind")]
    Task<QuoteResponse<ProcessBindResponse>> ProcessBindAsync(QuoteRequest<ProcessBindRequest> request);

    /// <summary>
    /// draftDay is an int sent as a query value with the posted context, and a non-success reply
    /// throws.
    /// </summary>
    [Post("/Sales/Quote/GetDraftDates")]
    Task<QuoteResponse<GetAutoPayDraftResponse>> GetDraftDatesAsync(QuoteContext context, int draftDay);
    #endregion
    #region Esignature

    /// <summary>
    /// Routed under /Esignature rather than /Sales. It returns the response type directly, so
    /// errors throw.
    /// </summary>
    [Post("/Esignature/GetEsigStatusNotificationWithUrl")]
    Task<GetEsignatureURLWithStatusResponse> GetEsigStatusNotificationWithUrlAsync(ProduceEsignatureUrlRequest request);
    #endregion
    #region Payment Gateway

    /// <summary>
    /// Takes its own request type rather than a QuoteContext and returns ValueResponse without an
    /// ApiResponse wrapper, so an error status throws.
    /// </summary>
    [Post("/Sales/Quote/GetPaymentGatewayURL")]
    Task<ValueResponse<GetPaymentGatewayURLResponse>> GetPaymentGatewayURL(GetPaymentGatewayURLRequest request);
    #endregion
    #region Quote Coverages

    /// <summary>
    /// Both sides are string-keyed dictionaries: the request maps keys to composition data, and the
    /// reply maps keys to lists of vehicle coverage data.
    /// </summary>
    [Post("/Sales/QuoteCoverages/GetQuoteCoverages")]
    Task<ApiResponse<ValueResponse<Dictionary<string, List<VehicleCoverageData>>>>> GetQuoteCoveragesAsync(QuoteRequest<IDictionary<string, CoverageDisplayCompositionData>> request);

    [Post("/Sales/QuoteCoverages/SaveLiabilityCoverages")]
    Task<ApiResponse<ValueResponse<bool>>> SaveLiabilityCoveragesAsync(QuoteRequest<SaveCoveragesRequest> request);

    [Post("/Sales/QuoteCoverages/SaveVehicleCoverages")]
    Task<ApiResponse<ValueResponse<bool>>> SaveVehicleCoveragesAsync(QuoteRequest<List<SaveVehicleCoverageData>> request);

    [Post("/Sales/QuoteCoverages/GetValidCoverageLimits")]
    Task<ApiResponse<ValueResponse<GetValidCoverageLimitsResponse>>> GetValidCoverageLimitsAsync(QuoteRequest<GetValidCoverageLimitsRequest> request);

    [Post("/Sales/QuoteRate/EvaluateCoverageRules")]
    Task<ApiResponse<ValueResponse<bool>>> EvaluateCoverageRulesAsync(QuoteContext request);

    [Post("/Sales/QuoteCoverages/SaveEnhancedFeaturesAndProducts")]
    Task<ApiResponse<ValueResponse<bool>>> SaveEnhancedFeaturesAndProducts(QuoteRequest<List<AdditionalCoverage>> request);

    [Post("/Sales/QuoteCoverages/GetEnhancedFeaturesAndProducts")]
    Task<ApiResponse<ValueResponse<Dictionary<string, List<AdditionalCoverage>>>>> GetEnhancedFeaturesAndProducts(QuoteContext quoteContext);

    /// <summary>
    /// IApiResponse exposes status and headers but no typed content, so the caller can only learn
    /// whether the release succeeded.
    /// </summary>
    [Post("/Sales/Quote/ReleaseScheduledJobs")]
    Task<IApiResponse> ReleaseScheduledJobs(QuoteContext quoteContext);
    #endregion
    #region Products

    /// <summary>
    /// A GET with two strings sent as query values; the reply body is a string array.
    /// </summary>
    [Get("/Sales/Quote/ValidateLicense")]
    Task<ApiResponse<ValueResponse<string[]>>> ValidateLicenseAsync(string licenseState, string licenseNumber);
    #endregion
    #region Snapshot

    /// <summary>
    /// Unlike the other calls, the body is deserialized as a bare bool with no ValueResponse
    /// wrapper, so the server must reply with a plain boolean.
    /// </summary>
    [Post("/Sales/Quote/SaveSnapshot")]
    Task<ApiResponse<bool>> SaveSnapshotAsync(QuoteRequest<UISnapshotData> request);

    [Post("/Sales/Quote/SaveQuoteAdditionalInfo")]
    Task<ApiResponse<ValueResponse<QuoteRulesResponse>>> SaveQuoteAdditionalInfoAsync(QuoteRequest<SaveQuoteAdditionalInfoRequest> request);

    /// <summary>
    /// Returns two flags as a tuple, read as Item1 and Item2 by position.
    /// </summary>
    [Post("/Sales/Quote/IsFraudCheck")]
    Task<ApiResponse<ValueResponse<Tuple<bool, bool>>>> IsFraudCheck(QuoteRequest<FraudCheckDataRequest> request);
    #endregion
}
