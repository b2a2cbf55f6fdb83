using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.Standard.Models.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote
{
    /// <summary>
    /// Thin client over IQuoteApi. Each method runs its call through IApiCallWrapper and then
    /// handles the reply in one of two ways. Value-style calls go through IsValidResponse and
    /// become a GenericFailureResponse of the same type when rejected. QuoteResponse-style calls
    /// copy Messages, Data, Successful and Context from the reply into a new QuoteResponse.
    /// </summary>
    public class QuoteService : BaseService, IQuoteService
    {
        /// <summary>
        /// Every call to IQuoteApi in this class goes through this wrapper. None of them calls the
        /// API directly.
        /// </summary>
        protected readonly IApiCallWrapper _wrap;

        /// <summary>
        /// This is stored by the constructor, but none of the methods shown here calls it.
        /// </summary>
        protected readonly ILookupApi _lookupApi;

        protected readonly IQuoteApi _quoteApi;

        /// <summary>
        /// All three dependencies are stored exactly as given, with no null checks. A missing
        /// wrapper or quote API only fails when a method is first called.
        /// </summary>
        public QuoteService(ILookupApi lookupApi, IApiCallWrapper wrap, IQuoteApi quoteApi)
        {
            _lookupApi = lookupApi;
            _wrap = wrap;
            _quoteApi = quoteApi;
        }

        /// <summary>
        /// Call to the API. Save or Create a Primary driver with Vehicle use for the quote request.
        /// </summary>
        /// <param name="request">The QuoteRequest object containing Primary driver and Vehicle use records</param>
        /// <returns>Returns a QuoteResponse object containing the recently saved records</returns>
        public async Task<QuoteResponse<QuoteDriver>> SavePrimaryDriverAsync(QuoteRequest<QuoteDriver> request)
        {
            // The lambda captures the request and passes it through unchanged. Whatever the
            // wrapper does with exceptions decides whether this method can throw.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SavePrimaryDriverAsync(request));
            // A new QuoteResponse is built from the reply's four fields. If the API reports a
            // failure, it still shows up here through Successful and Messages and is not turned
            // into a generic failure.
            return new QuoteResponse<QuoteDriver>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call to the API. Uses the VIN and Quote Context to check if installment is available
        /// </summary>
        /// <param name="context">QuoteContext object containing a vehicle with its VIN, Customer Num, Quote Offering</param>
        public async Task<ValueResponse<bool>> IsInstallmentAvailableAsync(QuoteContext context)
        {
            var response = await _wrap.ExAsync(async () => await _quoteApi.IsInstallmentAvailableAsync(context));
            // When IsValidResponse rejects the reply, Content is never read, and the caller gets a
            // generic failure of the same response type.
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            // This is only reached after IsValidResponse accepts the reply, so the API's own
            // ValueResponse is passed on unchanged, including its Successful flag and messages.
            return response.Content;
        }

        /// <summary>
        /// Call API to set the default payment method
        /// </summary>
        /// <param name="context">Quote context containing class data</param>
        public async Task<ValueResponse<bool>> SetPaymentMethodDefaultAsync(QuoteContext context)
        {
            var response = await _wrap.ExAsync(async () => await _quoteApi.SetPaymentMethodDefaultAsync(context));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to check if any changes will effect the rules engine
        /// </summary>
        /// <param name="context">Quote context containing a snapshot about the current page</param>
        /// <param name="pageName">Current page the request is at</param>
        /// <returns>Response object of type QuoteRulesResponse containing message requests if an application rules failed the quote become underwritten</returns>
        public async Task<ValueResponse<QuoteRulesResponse>> EvaluateBusinessRulesAsync(QuoteContext context, PageName pageName)
        {
            // The page name is forwarded so the API can apply the rules that belong to that page.
            var response = await _wrap.ExAsync(async () => await _quoteApi.EvaluateBusinessRulesAsync(context, pageName));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<QuoteRulesResponse>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Execute the application rules when the client decides to go with the offer
        /// </summary>
        /// <param name="context">Contains the information need for the back-end to reference the quote</param>
        /// <param name="pageName">Current page in the quote process</param>
        public async Task<ValueResponse<QuoteRefer>> ExecuteApplicationRulesAsync(QuoteContext context, PageName pageName)
        {
            var response = await _wrap.ExAsync(async () => await _quoteApi.ExecuteApplicationRulesAsync(context, pageName));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<QuoteRefer>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to execute rules engine to remove. Such as for removing installment and/or removing plan
        /// </summary>
        /// <param name="context">Quote context containing customer request changes</param>
        /// <returns>If successful, returns the response data with a value of true</returns>
        public async Task<ValueResponse<bool>> RemoveRulesBeforeBind(QuoteContext context)
        {
            // The rule removal is applied on the API side. This method only passes on the reply,
            // or a generic failure when the reply is rejected.
            var response = await _wrap.ExAsync(async () => await _quoteApi.RemoveRulesBeforeBind(context));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Service call to order an existing credi score
        /// </summary>
        /// <param name="context">Quote context object containing person information</param>
        /// <returns>True/False response for the order request</returns>
        public async Task<ValueResponse<bool>> OrderCreditAsync(QuoteContext context)
        {
            // A generic failure here means the reply was rejected. It does not say whether a
            // credit order was actually placed.
            var response = await _wrap.ExAsync(async () => await _quoteApi.OrderCreditAsync(context));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Service call to order the current carrier lookup
        /// </summary>
        /// <param name="context">Quote Context containing primary Driver data</param>
        /// <returns>Response true or false on successful order request</returns>
        public async Task<ValueResponse<bool>> OrderCurrentCarrierAsync(QuoteContext context)
        {
            // Same check-then-unwrap pattern as OrderCreditAsync. The caller sees either the API's
            // own value or a generic failure.
            var response = await _wrap.ExAsync(async () => await _quoteApi.OrderCurrentCarrierAsync(context));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Save or Create a driver for the quote request.
        /// </summary>
        /// <param name="request">The QuoteRequest object containing a driver</param>
        /// <returns>Returns a QuoteResponse object containing the recently saved records</returns>
        public async Task<QuoteResponse<QuoteDriver>> SaveDriverAsync(QuoteRequest<QuoteDriver> request)
        {
            // Same mapping as SavePrimaryDriverAsync, so failures come back through Successful and
            // Messages rather than as a generic failure.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveDriverAsync(request));
            return new QuoteResponse<QuoteDriver>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call API to save the answers for the UW questions.
        /// </summary>
        /// <param name="request">Contains the Quote context containing request information and the UW questions</param>
        /// <param name="pageName">Current page the customer is at</param>
        /// <returns>If successful, returns the response with a value of true</returns>
        public async Task<ValueResponse<bool>> SaveUWQuestionsAsync(QuoteRequest<List<UWQuestionDisplay>> request, string pageName)
        {
            // The page name is passed as a plain string here, unlike the PageName enum used by the
            // rules methods.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveUWQuestionsAsync(request, pageName));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Invoke the rating service and return the billing result
        /// </summary>
        /// <param name="request">The QuoteRequest object to identify the transaction</param>
        /// <returns>Returns a QuoteResponse object containing the result of the rating service</returns>
        public async Task<QuoteResponse<QuoteBillingDataResponse>> GetRateAsync(QuoteRequest<QuoteBillingDataRequest> request)
        {
            // The rating result is mapped field by field. Callers must check Successful
            // themselves, because no generic failure is produced on this path.
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetRateAsync(request));
            return new QuoteResponse<QuoteBillingDataResponse>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call to the API. This will process an already bound quote.
        /// </summary>
        /// <param name="request">The QuoteRequest object containing QuoteContext</param>
        /// <returns>Returns a QuoteResponse object containing the result of the process bind service.</returns>
        public async Task<QuoteResponse<ProcessBindResponse>> ProcessBindAsync(QuoteRequest<ProcessBindRequest> request)
        {
            // The bind result keeps the API's Messages, so a caller can show the reasons for a
            // failed bind.
            var response = await _wrap.ExAsync(async () => await _quoteApi.ProcessBindAsync(request));
            return new QuoteResponse<ProcessBindResponse>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call to the API. Get draft dates
        /// </summary>
        /// <param name="context">Quote Context to identify the transaction</param>
        /// <param name="draftDay">The selected draft day</param>
        /// <returns>Returns a QuoteResponse object containing the available draft dates.</returns>
        public async Task<QuoteResponse<GetAutoPayDraftResponse>> GetDraftDatesAsync(QuoteContext context, int draftDay)
        {
            // The draftDay value is forwarded as given, with no range check on this side.
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetDraftDatesAsync(context, draftDay));
            return new QuoteResponse<GetAutoPayDraftResponse>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call to the API. Obtain e-signature url for Payment sign.
        /// </summary>
        /// <param name="request">The ProduceEsignatureUrlRequest object for the e-signature service</param>
        /// <returns>Returns a GetEsignatureURLWithStatusResponse object containing the result and conditionally a signature URL</returns>
        public async Task<GetEsignatureURLWithStatusResponse> GetEsigStatusNotificationWithUrlAsync(ProduceEsignatureUrlRequest request)
        {
            // No validity check or mapping is done here. The wrapper's result goes straight to the
            // caller, so a failed call reaches the caller in whatever form the wrapper produces.
            return await _wrap.ExAsync(async () => await _quoteApi.GetEsigStatusNotificationWithUrlAsync(request));
        }

        /// <summary>
        /// Call to the API. Invoke the payment gateway service and returns the result
        /// </summary>
        /// <param name="request">The request containing the quote context and return url</param>
        /// <returns>Returns a ValueResponse object containing the payment gateway url response</returns>
        public async Task<ValueResponse<GetPaymentGatewayURLResponse>> GetPaymentGatewayURL(GetPaymentGatewayURLRequest request)
        {
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetPaymentGatewayURL(request));
            // This method checks for a null reply and the Successful flag itself instead of
            // calling IsValidResponse. The reply is returned as is rather than through Content.
            if (response == null || !response.Successful)
                return GenericFailureResponse<ValueResponse<GetPaymentGatewayURLResponse>>();

            // The gateway reply is only passed on when it is not null and Successful is true. In
            // every other case the generic failure above is returned.
            return response;
        }

        /// <summary>
        /// Call to API to populate the QuoteStructure
        /// </summary>
        /// <param name="request"> contains context detail</param>
        /// <returns> returns the quote structure after populating the coverage data </returns>
        public async Task<ValueResponse<Dictionary<string, List<VehicleCoverageData>>>> GetQuoteCoveragesAsync(QuoteRequest<IDictionary<string, CoverageDisplayCompositionData>> request)
        {  
            // The dictionary in the request is sent as is. The keys of the returned dictionary
            // come from the API.
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetQuoteCoveragesAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<Dictionary<string, List<VehicleCoverageData>>>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Invoke the enhanced features and products service and return the coverage data result
        /// </summary>
        /// <param name="request">The QuoteContext object needed to identify the transaction</param>
        /// <returns>Returns a ValueResponse object containing dictionary with the result of the enhanced features and products service</returns>
        public async Task<ValueResponse<Dictionary<string, List<AdditionalCoverage>>>> GetEnhancedFeaturesAndProductsAsync(QuoteContext request)
        {
            // Note that the service name ends in Async, but the API method it calls does not.
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetEnhancedFeaturesAndProducts(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<Dictionary<string, List<AdditionalCoverage>>>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Save the UI coverage liability data to rating
        /// </summary>
        /// <param name="request">The request containing the quote context and 
        /// coverage data (collection of <see cref="LiabilityCoverageData"/>)</param>
        /// <returns>Returns boolean after calling the API</returns>
        public async Task<ValueResponse<bool>> SaveLiabilityCoveragesAsync(QuoteRequest<SaveCoveragesRequest> request)
        {
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveLiabilityCoveragesAsync(request));
            // The liability coverage save follows the same validate-then-unwrap rule as the other
            // boolean calls.
            if(!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Invoke the the enhanced features and products service and save the UI coverage selections
        /// </summary>
        /// <param name="request">The request containing the quote context and coverage selection </param>
        /// <returns>Returns boolean after calling the API</returns>
        public async Task<ValueResponse<bool>> SaveEnhancedFeaturesAndProductsAsync(QuoteRequest<List<AdditionalCoverage>> request)
        {
            // When the reply is rejected, the generic failure replaces anything the API reported
            // about the coverage selections.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveEnhancedFeaturesAndProducts(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Save the UI coverage vehcile data to rating
        /// </summary>
        /// <param name="request">The request containing the quote context and 
        /// coverage data</param>
        /// <returns>Returns boolean after calling the API</returns>
        public async Task<ValueResponse<bool>> SaveVehicleCoveragesAsync(QuoteRequest<List<SaveVehicleCoverageData>> request)
        {
            // The vehicle coverage list is forwarded without any checks here, so an empty list is
            // sent to the API as is.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveVehicleCoveragesAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Get the default or revalidated coverage limits service when the user cleans up
        /// </summary>
        /// <param name="request">The request containing the coverage limits</param>
        /// <returns>Returns an object of GetValidCoverageLimitsResponse</returns>
        public async Task<ValueResponse<GetValidCoverageLimitsResponse>> GetValidCoverageLimitsAsync(QuoteRequest<GetValidCoverageLimitsRequest> request)
        {
            // Returns the limits from the API, or a generic failure when the reply is rejected.
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetValidCoverageLimitsAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<GetValidCoverageLimitsResponse>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Invokes the coverage business rules to evaluate possible missing coverages that are dependant
        /// on other coverages
        /// </summary>
        /// <param name="request">The request containing the quote context</param>
        /// <returns>Returns a valid ValueResponse object.</returns>
        public async Task<ValueResponse<bool>> EvaluateCoverageRulesAsync(QuoteContext request)
        {
            // Only the quote context is sent, so the API must find the coverages to evaluate from
            // that context alone.
            var response = await _wrap.ExAsync(async () => await _quoteApi.EvaluateCoverageRulesAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Invoke the service to load a quote
        /// </summary>
        /// <param name="request">The quote request for retaining the data</param>
        /// <returns>Returns a quote response containing the quote context and the loaded quote data</returns>
        public async Task<QuoteResponse<GetQuoteDataResponse>> GetLoadQuoteDataAsync(QuoteRequest<GetQuoteDataRequest> request)
        {
            // Unlike the other QuoteResponse methods, this reply is read through its Content
            // property. A validity check comes first, and a rejected reply becomes an unsuccessful
            // response.
            var response = await _wrap.ExAsync(async () => await _quoteApi.GetLoadQuoteDataAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<QuoteResponse<GetQuoteDataResponse>>();
            // The result is copied field by field from the content into a new QuoteResponse. Its
            // Successful flag is passed on exactly as the API reported it.
            return new QuoteResponse<GetQuoteDataResponse>()
            {
                Messages = response.Content.Messages,
                Data = response.Content.Data,
                Successful = response.Content.Successful,
                Context = response.Content.Context
            };
        }

        /// <summary>
        /// Call to the API. Invoke the service to check if the rating dates were adjusted to determined if the new quote process is in effect
        /// </summary>
        /// <param name="request">The request to check with the rating date</param>
        /// <returns>ValueResponse telling if quote has a rating adjustment or not</returns>
        public async Task<ValueResponse<bool>> QuoteHasRatingDateAdjustmentAsync(QuoteRequest<GetQuoteDataRequest> request)
        {
            // The request type is the same GetQuoteDataRequest used to load a quote.
            var response = await _wrap.ExAsync(async () => await _quoteApi.QuoteHasRatingDateAdjustmentAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to save the quote marketing data to the database
        /// </summary>
        /// <param name="request">Quote request object containing marketing required information, default to empty if not captured yet</param>
        /// <returns>On a successful save, response with the value of true will go back</returns>
        public async Task<ValueResponse<bool>> SaveQuoteMarketingInfoDataAsync(QuoteRequest<List<QuoteMarketingDataPoints>> request)
        {
            // An empty marketing list is still sent to the API, since nothing on this side filters
            // it out.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveQuoteMarketingInfoDataAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Save or Create a vehicle for the quote request.
        /// </summary>
        /// <param name="request">The QuoteRequest object containing a vehicle</param>
        /// <returns>Returns a QuoteResponse object containing the recently saved records</returns>
        public async Task<QuoteResponse<QuoteVehicle>> SaveVehicleAsync(QuoteRequest<QuoteVehicle> request)
        {
            // The saved vehicle comes back through Data in the mapped response.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveVehicleAsync(request));
            return new QuoteResponse<QuoteVehicle>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call API to validate vehicle information. This will validate if the vehicle is eligible to be insured or not.
        ///  - make, model, year, vin, body type (if available)
        /// </summary>
        /// <param name="request">The QuoteRequest object containing the quote context and a QuoteVehicle object.</param>
        /// <returns>Returns a QuoteResponse object containing the quote, vehicle and message data</returns>
        public async Task<QuoteResponse<QuoteRefer>> ValidateVehicleAsync(QuoteRequest<QuoteVehicle> request)
        {
            // The eligibility outcome is carried in Data as a QuoteRefer, with the reasons in
            // Messages.
            var response = await _wrap.ExAsync(async () => await _quoteApi.ValidateVehicleAsync(request));
            return new QuoteResponse<QuoteRefer>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call API to save current prior policy information.
        /// Will also determine if consent to investigate page is allowed
        /// </summary>
        /// <param name="request">Quote request with priors</param>
        public async Task<ValueResponse<bool>> SetPriorPolicyInfo(QuoteRequest<QuoteAdditionalData> request)
        {
            // The prior policy reply is unwrapped like the other boolean calls, so only the API's
            // value tells the caller whether the save succeeded.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SetPriorPolicyInfo(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to validate the license information coming from the UI page before the driver is added
        /// </summary>
        /// <param name="licenseState">State of the license of the driver entered via UI</param>
        /// <param name="licenseNumber">License number of the driver entered via UI</param>
        /// <returns>Response value containing the license state and license number (empty if not found or null)</returns>
        public async Task<ValueResponse<string[]>> ValidateLicenseAsync(string licenseState, string licenseNumber)
        {
            // The license state and number are forwarded exactly as entered, with no trimming or
            // format checks here.
            var response = await _wrap.ExAsync(async () => await _quoteApi.ValidateLicenseAsync(licenseState, licenseNumber));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<string[]>>();

            return response.Content;
        }

        /// <summary>
        /// Save the UI snapshot data
        /// </summary>
        /// <param name="request">The request containing the UI snapshot data</param>
        /// <returns>Returns boolean after calling the API</returns>
        public async Task<ValueResponse<bool>> SaveSnapshotAsync(QuoteRequest<UISnapshotData> request)
        {
            // The result of the save is awaited but not read. Whatever the API replies, the caller
            // gets the same new response below.
            await _wrap.ExAsync(async () => await _quoteApi.SaveSnapshotAsync(request));

            // This is a fresh ValueResponse<bool> built with its default state, not the reply from
            // the API. Callers cannot use it to tell a failed save from a successful one.
            return new ValueResponse<bool>();
        }

        /// <summary>
        /// Call to the API. Release the scheduled jobs of the quote
        /// </summary>
        /// <param name="quoteContext">Quote context identifying the transaction</param>
        public async Task ReleaseScheduledJobs(QuoteContext quoteContext)
        {
            // Every exception thrown by the wrapper or the call is caught and dropped here, so the
            // caller cannot tell whether the release reached the API. A failure to release jobs
            // never interrupts the quote flow.
            try
            {
                await _wrap.ExAsync(async () => await _quoteApi.ReleaseScheduledJobs(quoteContext));
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Call to the API. Delete an existing driver for the quote request.
        /// </summary>
        /// <param name="quoteContext">Contains quote and driver information</param>
        /// <param name="driverId">The driver to be removed</param>
        /// <returns>Returns a QuoteResponse object containing the recently saved records</returns>
        public async Task<QuoteResponse<QuoteDriver>> DeleteDriver(QuoteRequest<QuoteDriver> quoteContext, int driverId)
        {
            // Only the id decides which driver is removed. The request object itself is named
            // quoteContext.
            var response = await _wrap.ExAsync(async () => await _quoteApi.DeleteDriver(quoteContext, driverId));
            return new QuoteResponse<QuoteDriver>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call to the API. Delete an existing vehicle for the quote request.
        /// </summary>
        /// <param name="quoteContext">Contains quote and vehicle information</param>
        /// <param name="vehicleId">The vehicle to be removed</param>
        /// <returns>Returns a QuoteResponse object containing the recently saved records</returns>
        public async Task<QuoteResponse<QuoteVehicle>> DeleteVehicle(QuoteRequest<QuoteVehicle> quoteContext, int vehicleId)
        {
            // Mirrors DeleteDriver: the vehicle id is passed next to the request, and the result
            // is mapped the same way.
            var response = await _wrap.ExAsync(async () => await _quoteApi.DeleteVehicle(quoteContext, vehicleId));
            return new QuoteResponse<QuoteVehicle>()
            {
                Messages = response.Messages,
                Data = response.Data,
                Successful = response.Successful,
                Context = response.Context
            };
        }

        /// <summary>
        /// Call to the API. Save driver's(co-applican's) Drivers Education and TakenHazardCourse info  for the quote request.
        /// </summary>
        /// <param name="request">The SaveQuoteAdditionalInfoRequest object containing Driver Education Taken and TakenHazardCourse values</param>
        /// <returns>Returns ValueResponse</returns>
        public async Task<ValueResponse<QuoteRulesResponse>> SaveQuoteAdditionalInfoAsync(QuoteRequest<SaveQuoteAdditionalInfoRequest> request)
        {
            // The reply is typed as QuoteRulesResponse, so saving this information can also return
            // rule results.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveQuoteAdditionalInfoAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<QuoteRulesResponse>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to validate if the request should be put in a fraud check
        /// </summary>
        /// <param name="request">Contains the customer and the vehicle data required</param>
        /// <returns>Will return a ValueResponse containing the pair of fraud check flags</returns>
        public async Task<ValueResponse<Tuple<bool, bool>>> IsFraudCheck(QuoteRequest<FraudCheckDataRequest> request)
        {
            // The two flags come back as an unnamed Tuple, so callers rely on their position as
            // Item1 and Item2.
            var response = await _wrap.ExAsync(async () => await _quoteApi.IsFraudCheck(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<Tuple<bool, bool>>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to save the vehicle's  lien holder data to the database
        /// </summary>
        /// <param name="request">Quote request containing the lien holder data</param>
        /// <returns>On a successful save, response with the value of true will go back</returns>
        public async Task<ValueResponse<bool>> SaveVehicleAdditionalInterestAsync(QuoteRequest<LienholderInfoDataRequest> request)
        {
            // The service method name says VehicleAdditionalInterest, while the API method is
            // SaveAdditionalInterest.
            var response = await _wrap.ExAsync(async () => await _quoteApi.SaveAdditionalInterest(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call API to remove a vehicle's additional interest from the database
        /// </summary>
        /// <param name="request">Quote request containing the lien holder data</param>
        /// <returns>True or false that the record was successfully removed</returns>
        public async Task<ValueResponse<bool>> RemoveVehicleAdditionalInterestAsync(QuoteRequest<LienholderInfoDataRequest> request)
        {
            // Removal uses the same request type as saving, with the lienholder data identifying
            // what to remove.
            var response = await _wrap.ExAsync(async () => await _quoteApi.RemoveAdditionalInterest(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return response.Content;
        }

        /// <summary>
        /// Call to the API. Validates the vin of the vehicle and returns the vin data.
        /// The new vin returned may be empty but if that is the case the VinResultType will inform us if the
        /// carrier does not provide the new vin
        /// </summary>
        /// <param name="request">The request containing the quote context and vehicle vin data</param>
        /// <returns>Returns ValueResponse object containing the new vin or empty.</returns>
        public async Task<ValueResponse<VehicleVinDataResponse>> ValidateAndGetVinDataAsync(QuoteRequest<VehicleVinDataRequest> request)
        {
            // A valid reply may still hold an empty VIN. According to the summary above, the
            // VinResultType in the reply is what tells the caller why.
            var response = await _wrap.ExAsync(async () => await _quoteApi.ValidateAndGetVinDataAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<VehicleVinDataResponse>>();

            return response.Content;
        }
    }
}
