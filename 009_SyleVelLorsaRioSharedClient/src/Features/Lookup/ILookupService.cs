/*
 * Declares the lookup contract a client uses for pick lists and reference data on quotes and
 * policies: prior liability limits, vehicle years, makes, models, styles, body styles and slides,
 * RV types, NadaData, lienholders, discounts, themes and phone numbers, address validation,
 * coverage and availability options, states, counties, underwriting question display and defaults,
 * proof codes and additional-interest types. Many members take a QuoteContext, aliased as Context,
 * while a separate vehicle group takes a policy number plus prior selections. Results arrive in
 * ValueResponse<T> or ListResponse<T>, and pick lists are mostly string key-value pairs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.Standard.Models.Api.Discount;
using SyleVel.Standard.Models.Api.ModelDefaults;
using SyleVel.Standard.Models.Api.Partner;
using SyleVel.Standard.Models.Api.VehicleData;
using SyleVel.Standard.Models.Common;
using SyleVel.Standard.Models.Container.Underwriting;
using SyleVel.Standard.Models.Container.VendorData.VehicleData;
using Context = SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext;

namespace SyleVel.LorsaRio.Shared.Client.Features.Lookup
{
    public interface ILookupService
    {
        Task<ValueResponse<PriorLiabilityLimits>> GetPriorLiabilityLimits(Context request);
        Task<ValueResponse<CommonLookupInfo>> GetCommonOptionsAsync(string policyNumber, CommonLookupOption options);
        /// <summary>
        /// This string-based vehicle group narrows step by step. Each call repeats the earlier
        /// choices: year and class for makes, plus make for models, plus model for styles.
        /// </summary>
        Task<ValueResponse<CommonLookupInfo>> LookupVehicleByVINAsync(string policyNumber, string vin);
        Task<ValueResponse<CommonLookupInfo>> GetVehicleMakesAsync(string policyNumber, int vehicleYear, string vehicleClass);
        Task<ValueResponse<CommonLookupInfo>> GetVehicleModelsAsync(string policyNumber, int vehicleYear, string vehicleClass, string vehicleMake);
        Task<ValueResponse<CommonLookupInfo>> GetVehicleStylesAsync(string policyNumber, int vehicleYear, string vehicleClass, string vehicleMake, string vehicleModel);
        /// <summary>
        /// Lienholders are searched by a free-text string, with no policy or context.
        /// </summary>
        Task<ValueResponse<LienholderLookupResponse>> GetLienholdersAsync(string search);
        Task<ValueResponse<MoneySaverOptionsApiResponse>> GetAvailableDiscountsAsync(Context context);
        Task<ValueResponse<List<QuoteAvailableDiscount>>> GetAllAvailableDiscountsAsync(Context context);
        Task<ValueResponse<string>> GetChatAvailabilityAsync(Context context);
        /// <summary>
        /// Takes a QuoteRequest carrying an array of strings and returns an untyped dictionary, so
        /// callers must cast each value themselves.
        /// </summary>
        Task<ValueResponse<Dictionary<string, object>>> GetQuoteData(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]> request);
        Task<ValueResponse<GetThemeApiResponse>> GetTheme(string theme, string product, string state, string planCode);
        Task<ValueResponse<string>> GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme);
        Task<ValueResponse<string>> GetFraudPhoneNumberAsync(Context context, string department);
        Task<ListResponse<RVCombinedClassificationApiResponse>> GetRVTypesAsync(Context context);
        /// <summary>
        /// Takes no arguments, so the year list does not depend on any quote or policy.
        /// </summary>
        Task<ListResponse<int>> GetVehicleYearsAsync();
        /// <summary>
        /// Overloads the string-based make and model lookups above. This version takes a
        /// QuoteRequest&lt;GetVehicleDataRequest&gt; and returns a ListResponse instead of a
        /// CommonLookupInfo.
        /// </summary>
        Task<ListResponse<MakeDisplayData>> GetVehicleMakesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<GetVehicleDataRequest> request);
        Task<ListResponse<KeyValuePair<string, string>>> GetVehicleModelsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<GetVehicleDataRequest> request);
        Task<ListResponse<int>> GetRVVehicleSlidesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<GetVehicleDataRequest> request);
        Task<ListResponse<KeyValuePair<string, string>>> GetVehicleBodyStylesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<GetVehicleDataRequest> request);
        Task<ValueResponse<NadaData>> GetNadaDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<GetVehicleDataRequest> request);
        /// <summary>
        /// The tuple pairs a boolean result with an Address, so callers read both items rather than
        /// a single value.
        /// </summary>
        Task<ValueResponse<System.Tuple<bool, Address>>> ValidateAddressAsync(Context context);
        Task<ValueResponse<CommonLookupResponse>> GetCoverageLookupsAsync(string policyNumber, string planType);
        /// <summary>
        /// The option list depends on the page, the field and the header mode together; PageName
        /// and FieldName are nested types of LookupService.
        /// </summary>
        Task<ListResponse<KeyValuePair<string, string>>> GetGeneralAvailabilityOptionsAsync(Context context, LookupService.PageName pageName, LookupService.FieldName fieldName, SyleVel.LorsaRio.Models.Enums.HeaderMode headerMode);
        Task<ListResponse<KeyValuePair<string, string>>> GetPrimaryUseOptionsAsync(Context context, string vehicleCategory);
        Task<ListResponse<KeyValuePair<string, string>>> GetAnnualUsageAsync(Context context);
        Task<ValueResponse<Dictionary<string, List<string>>>> GetProhibitedRisksAsync(Context context);
        /// <summary>
        /// Returns underwriting question display entries for one context and page name.
        /// </summary>
        Task<ValueResponse<IList<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>> CreateUWDisplayAndApplyConairOverridesAsync(Context context, string pageName);
        Task<ValueResponse<string>> GetConsumerReportMessageAsync(Context context);
        Task<ListResponse<KeyValuePair<string, string>>> GetStateList(Context context);
        Task<ListResponse<string>> GetCountyListAsync(Context context);
        /// <summary>
        /// Needs a policy id in addition to the context.
        /// </summary>
        Task<ListResponse<ProofCodeToDo>> GetProofCodesAsync(Context context, int policyID);
        Task<ListResponse<int>> GetRequiredSignorsAsync(Context context);
        Task<ListResponse<int>> GetVehicleCategoryAsync(Context context);
        /// <summary>
        /// The request carries a tuple of defaulted properties and a list of strings, and the
        /// result is a list of defaulted properties.
        /// </summary>
        Task<ValueResponse<IList<DefaultedProperty>>> PopulateAndSetDefaultsUWQuestionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<System.Tuple<IList<DefaultedProperty>, IList<string>>> request);
        Task<ValueResponse<IList<string>>> GetAppliedDiscounts(Context context);
        Task<ListResponse<KeyValuePair<string, string>>> GetAdditionalInterestTypes(Context context);
    }
}
