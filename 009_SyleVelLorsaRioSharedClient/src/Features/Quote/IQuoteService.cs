/*
 * Declares the quoting workflow calls. These cover saving and deleting drivers and vehicles,
 * running business, application and coverage rules, and ordering credit and carrier data. They
 * also cover rating, binding, e-signature and payment gateway links, coverages, lienholders, VIN
 * checks and snapshots. Most calls take either a QuoteContext or a QuoteRequest wrapping a typed
 * payload, and return a ValueResponse or a QuoteResponse.
 */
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
using SyleVel.Standard.Models.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote
{
    public interface IQuoteService
    {
        Task<QuoteResponse<QuoteDriver>> SavePrimaryDriverAsync(QuoteRequest<QuoteDriver> request);

        Task<ValueResponse<bool>> IsInstallmentAvailableAsync(QuoteContext context);

        Task<ValueResponse<bool>> SetPaymentMethodDefaultAsync(QuoteContext context);

        /// <summary>
        /// Both rule calls take the page as a PageName value. The business variant returns a
        /// QuoteRulesResponse and the application variant a QuoteRefer.
        /// </summary>
        Task<ValueResponse<QuoteRulesResponse>> EvaluateBusinessRulesAsync(QuoteContext context, PageName pageName);

        Task<ValueResponse<QuoteRefer>> ExecuteApplicationRulesAsync(QuoteContext context, PageName pageName);

        Task<ValueResponse<bool>> RemoveRulesBeforeBind(QuoteContext context);

        Task<ValueResponse<bool>> OrderCreditAsync(QuoteContext context);

        Task<ValueResponse<bool>> OrderCurrentCarrierAsync(QuoteContext context);

        Task<QuoteResponse<QuoteDriver>> SaveDriverAsync(QuoteRequest<QuoteDriver> request);

        /// <summary>
        /// Deletion passes the id of the item to remove as a separate argument beside the request
        /// payload; the vehicle delete below does the same.
        /// </summary>
        Task<QuoteResponse<QuoteDriver>> DeleteDriver(QuoteRequest<QuoteDriver> request, int driverId);

        Task<QuoteResponse<QuoteVehicle>> DeleteVehicle(QuoteRequest<QuoteVehicle> request, int vehicleId);

        Task<QuoteResponse<QuoteVehicle>> SaveVehicleAsync(QuoteRequest<QuoteVehicle> request);

        Task<QuoteResponse<QuoteRefer>> ValidateVehicleAsync(QuoteRequest<QuoteVehicle> request);

        /// <summary>
        /// Unlike the rule calls, this one takes the page name as a plain string rather than a
        /// PageName.
        /// </summary>
        Task<ValueResponse<bool>> SaveUWQuestionsAsync(QuoteRequest<List<UWQuestionDisplay>> request, string pageName);

        Task<QuoteResponse<QuoteBillingDataResponse>> GetRateAsync(QuoteRequest<QuoteBillingDataRequest> request);

        Task<QuoteResponse<ProcessBindResponse>> ProcessBindAsync(QuoteRequest<ProcessBindRequest> request);

        /// <summary>
        /// Takes the draft day as a plain int alongside the context and returns the draft dates
        /// inside a QuoteResponse.
        /// </summary>
        Task<QuoteResponse<GetAutoPayDraftResponse>> GetDraftDatesAsync(QuoteContext context, int draftDay);

        /// <summary>
        /// Returns the e-signature response type directly, not wrapped in a ValueResponse or
        /// QuoteResponse.
        /// </summary>
        Task<GetEsignatureURLWithStatusResponse> GetEsigStatusNotificationWithUrlAsync(ProduceEsignatureUrlRequest request);

        Task<ValueResponse<GetPaymentGatewayURLResponse>> GetPaymentGatewayURL(GetPaymentGatewayURLRequest request);

        /// <summary>
        /// The request carries a string-keyed map of display composition data, and the result maps
        /// string keys to lists of vehicle coverage data.
        /// </summary>
        Task<ValueResponse<Dictionary<string, List<VehicleCoverageData>>>> GetQuoteCoveragesAsync(
            QuoteRequest<IDictionary<string, CoverageDisplayCompositionData>> request);

        Task<ValueResponse<bool>> SetPriorPolicyInfo(QuoteRequest<QuoteAdditionalData> request);

        Task<ValueResponse<bool>> SaveLiabilityCoveragesAsync(QuoteRequest<SaveCoveragesRequest> request);

        Task<ValueResponse<bool>> SaveVehicleCoveragesAsync(QuoteRequest<List<SaveVehicleCoverageData>> request);

        Task<ValueResponse<GetValidCoverageLimitsResponse>> GetValidCoverageLimitsAsync(
            QuoteRequest<GetValidCoverageLimitsRequest> request);

        Task<ValueResponse<bool>> EvaluateCoverageRulesAsync(QuoteContext request);

        Task<ValueResponse<Dictionary<string, List<AdditionalCoverage>>>> GetEnhancedFeaturesAndProductsAsync(QuoteContext quoteContext);

        Task<ValueResponse<bool>> SaveEnhancedFeaturesAndProductsAsync(QuoteRequest<List<AdditionalCoverage>> request);

        /// <summary>
        /// Returns a bare Task, so completion is the only signal the caller gets.
        /// </summary>
        Task ReleaseScheduledJobs(QuoteContext quoteContext);

        /// <summary>
        /// Takes the licensing state and number as strings and returns a string array inside the
        /// response.
        /// </summary>
        Task<ValueResponse<string[]>> ValidateLicenseAsync(string licenseState, string licenseNumber);

        Task<ValueResponse<bool>> SaveSnapshotAsync(QuoteRequest<UISnapshotData> request);

        Task<QuoteResponse<GetQuoteDataResponse>> GetLoadQuoteDataAsync(QuoteRequest<GetQuoteDataRequest> request);

        Task<ValueResponse<bool>> QuoteHasRatingDateAdjustmentAsync(QuoteRequest<GetQuoteDataRequest> request);

        Task<ValueResponse<bool>> SaveQuoteMarketingInfoDataAsync(QuoteRequest<List<QuoteMarketingDataPoints>> request);

        Task<ValueResponse<QuoteRulesResponse>> SaveQuoteAdditionalInfoAsync(QuoteRequest<SaveQuoteAdditionalInfoRequest> request);

        /// <summary>
        /// The result is a pair of booleans whose meanings the signature does not name, so check
        /// the implementation before relying on Item1 or Item2.
        /// </summary>
        Task<ValueResponse<Tuple<bool, bool>>> IsFraudCheck(QuoteRequest<FraudCheckDataRequest> request);

        /// <summary>
        /// Adding and removing an additional interest share the same LienholderInfoDataRequest
        /// payload.
        /// </summary>
        Task<ValueResponse<bool>> SaveVehicleAdditionalInterestAsync(QuoteRequest<LienholderInfoDataRequest> request);

        Task<ValueResponse<bool>> RemoveVehicleAdditionalInterestAsync(QuoteRequest<LienholderInfoDataRequest> request);

        Task<ValueResponse<VehicleVinDataResponse>> ValidateAndGetVinDataAsync(QuoteRequest<VehicleVinDataRequest> request);
    }
}
