/*
 * Forwards lookup and quote-reference queries to two remote API clients and returns response
 * objects of a consistent shape. Every public method runs its call inside _wrap.ExAsync and then
 * asks IsValidResponse whether the wrapped result can be used. When it cannot,
 * GenericFailureResponse builds a failure of the method's own return type, and Content is never
 * read. Methods on _lookupApi build a CommonLookupInfoRequest, where OptionFlag picks the kind of
 * list and Parameters narrow it. Methods on _quoteApi pass a QuoteContext, a QuoteRequest or plain
 * values straight through.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.Standard.Models.Api.Discount;
using SyleVel.Standard.Models.Api.ModelDefaults;
using SyleVel.Standard.Models.Api.Partner;
using SyleVel.Standard.Models.Api.VehicleData;
using SyleVel.Standard.Models.Container.Underwriting;
using SyleVel.Standard.Models.Container.VendorData.VehicleData;
using System.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Lookup;

/// <summary>
/// Each method has the same three steps: wrap the remote call, check the result, then either return
/// the content as is or copy its Successful, Messages and value into a new ValueResponse. A new
/// method needs all three steps. Without the IsValidResponse check, response.Content would be read
/// on results the check would have rejected.
/// </summary>
public class LookupService : BaseService, ILookupService
{
    /// <summary>
    /// Names of lookup fields, passed together with a PageName to
    /// GetGeneralAvailabilityOptionsAsync. Every member carries a Description whose text equals the
    /// member's own name. Renaming a member without changing its Description makes the two differ.
    /// </summary>
    public enum FieldName
    {
        [Description("AntiTheft")]
        AntiTheft,
        [Description("DriverStatus_Ecomm")]
        DriverStatus_Ecomm,
        [Description("ExcludedReason_Ecomm")]
        ExcludedReason_Ecomm,
        [Description("LicenseStatus_Ecomm")]
        LicenseStatus_Ecomm,
        [Description("LicenseStatus_SBA")]
        LicenseStatus_SBA,
        [Description("MaritalStatus")]
        MaritalStatus,
        /// <summary>
        /// Suffixed members such as MaritalStatus_SBA are separate entries from their unsuffixed
        /// counterparts, each with its own Description text.
        /// </summary>
        [Description("MaritalStatus_SBA")]
        MaritalStatus_SBA,
        [Description("Ownership")]
        Ownership,
        [Description("PrimaryPhone")]
        PrimaryPhone,
        [Description("PrimaryVehicleUse")]
        PrimaryVehicleUse,
        [Description("Relationship")]
        Relationship,
        [Description("Relationship_SBA")]
        Relationship_SBA,
        [Description("BeneficiaryRelationship")]
        BeneficiaryRelationship,
        [Description("State")]
        State,
        [Description("AutoHistoryTitleLength")]
        AutoHistoryTitleLength,
        [Description("BusinessEntity")]
        BusinessEntity,
        [Description("BusinessRadius")]
        BusinessRadius,
        [Description("YrsInBusiness")]
        YrsInBusiness,
        [Description("YrsInIndustry")]
        YrsInIndustry,
        [Description("VehicleClass")]
        VehicleClass,
        [Description("PriorBICoverage")]
        PriorBICoverage,
        [Description("PriorContinuousCov_SBA")]
        PriorContinuousCov_SBA,
        [Description("HitchType")]
        HitchType,
        [Description("Jobsites")]
        Jobsites,
        [Description("AffinityDiscount")]
        AffinityDiscount,
        [Description("StateFiling")]
        StateFiling,
        [Description("StudentMilitary")]
        StudentMilitary,
        [Description("MilitaryPayGrade")]
        MilitaryPayGrade,
        [Description("PassiveRestraint_Ecomm")]
        PassiveRestraint_Ecomm,
        [Description("Airbags_Ecomm")]
        Airbags_Ecomm
    }

    /// <summary>
    /// Page names sent with a FieldName. The members have no explicit values, so they are numbered
    /// in declared order, from Common as 0 to Underwriting as 5. Inserting or reordering members
    /// shifts the number of every member after that point.
    /// </summary>
    public enum PageName
    {
        Common,
        Driver,
        DriverHistory,
        Vehicle,
        NameInsured,
        Underwriting
    }

    /// <summary>
    /// The three clients are set once in the constructor and never reassigned. They are protected,
    /// so a derived service can issue its own calls through the same wrapper and APIs.
    /// </summary>
    protected readonly IApiCallWrapper _wrap;
    protected readonly ILookupApi _lookupApi;
    protected readonly IQuoteApi _quoteApi;
    /// <summary>
    /// The clients are stored as given, with no null checks. A missing client only shows up when a
    /// method that uses it runs.
    /// </summary>
    public LookupService(ILookupApi lookupApi, IApiCallWrapper wrap, IQuoteApi quoteApi)
    {
        _lookupApi = lookupApi;
        _wrap = wrap;
        _quoteApi = quoteApi;
    }

    /// <summary>
    /// Fetches prior liability limits for the quote through _quoteApi. The result is a new
    /// ValueResponse built from the content's Successful, Messages and Value, so no other members
    /// of the content reach the caller.
    /// </summary>
    public async Task<ValueResponse<PriorLiabilityLimits>> GetPriorLiabilityLimits(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetPriorLiabilityLimits(context);
        });

        // A response that IsValidResponse rejects never reaches the Content reads below. The
        // caller gets the object GenericFailureResponse creates for this return type instead.
        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<PriorLiabilityLimits>>();

        return new ValueResponse<PriorLiabilityLimits>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.Value
        };
    }

        /// <summary>
        /// Sends the caller's options flag as OptionFlag, with the policy number and nothing added
        /// to Parameters, unlike the VIN and vehicle lookups below. The value returned is the
        /// content's CommonLookupInfo, not the whole content.
        /// </summary>
        public async Task<ValueResponse<CommonLookupInfo>> GetCommonOptionsAsync(string policyNumber, CommonLookupOption options)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.GetCommonOptionsAsync(new CommonLookupInfoRequest { PolicyNumber = policyNumber, OptionFlag = options });
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<CommonLookupInfo>>();

        return new ValueResponse<CommonLookupInfo>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.CommonLookupInfo
        };
    }

    //#12575 Calling LookupVehicleByVIN Endpoint
    public async Task<ValueResponse<CommonLookupInfo>> LookupVehicleByVINAsync(string policyNumber, string vin)
    {
        // The VIN lookup reuses the common endpoint with OptionFlag fixed to VinAuto. The VIN
        // itself travels only in the VinLookupParameter added below, not as a field of the
        // request.
        var lookupRequest = new CommonLookupInfoRequest
        {
            PolicyNumber = policyNumber,
            OptionFlag = CommonLookupOption.VinAuto
        };
        // The VinAuto flag is sent together with this parameter.
        lookupRequest.Parameters.Add(new VinLookupParameter(vin));
        // The request is built and filled before the lambda, so the delegate handed to the wrapper
        // only performs the send.
        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.GetCommonOptionsAsync(lookupRequest);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<CommonLookupInfo>>();

        return new ValueResponse<CommonLookupInfo>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.CommonLookupInfo
        };
    }

    /// <summary>
    /// First of three vehicle lookups that narrow step by step: makes take class and year, models
    /// add the make, and styles add the model. For example, GetVehicleMakesAsync(policy, 2018, cls)
    /// sends flag VehicleMake with one VehicleLookupParameter built from (cls, 2018).
    /// </summary>
    public async Task<ValueResponse<CommonLookupInfo>> GetVehicleMakesAsync(string policyNumber, int vehicleYear, string vehicleClass)
    {
        var lookupRequest = new CommonLookupInfoRequest
        {
            PolicyNumber = policyNumber,
            OptionFlag = CommonLookupOption.VehicleMake
        };
        // The parameter constructor takes vehicleClass before vehicleYear, the reverse of this
        // method's argument order. Keep that order when building similar requests.
        lookupRequest.Parameters.Add(new VehicleLookupParameter(vehicleClass, vehicleYear));

        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.GetCommonOptionsAsync(lookupRequest);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<CommonLookupInfo>>();

        return new ValueResponse<CommonLookupInfo>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.CommonLookupInfo
        };
    }

    /// <summary>
    /// Same request as the make lookup, but flagged VehicleModel and with vehicleMake as the third
    /// constructor argument, e.g. (cls, 2018, make).
    /// </summary>
    public async Task<ValueResponse<CommonLookupInfo>> GetVehicleModelsAsync(string policyNumber, int vehicleYear, string vehicleClass, string vehicleMake)
    {
        var lookupRequest = new CommonLookupInfoRequest
        {
            PolicyNumber = policyNumber,
            OptionFlag = CommonLookupOption.VehicleModel
        };
        lookupRequest.Parameters.Add(new VehicleLookupParameter(vehicleClass, vehicleYear, vehicleMake));

        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.GetCommonOptionsAsync(lookupRequest);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<CommonLookupInfo>>();

        return new ValueResponse<CommonLookupInfo>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.CommonLookupInfo
        };
    }

    /// <summary>
    /// Flagged VehicleStyle, with vehicleModel as the fourth constructor argument. Of the three
    /// vehicle lookups, this is the only one that sends all four values.
    /// </summary>
    public async Task<ValueResponse<CommonLookupInfo>> GetVehicleStylesAsync(string policyNumber, int vehicleYear, string vehicleClass, string vehicleMake, string vehicleModel)
    {
        var lookupRequest = new CommonLookupInfoRequest
        {
            PolicyNumber = policyNumber,
            OptionFlag = CommonLookupOption.VehicleStyle
        };
        lookupRequest.Parameters.Add(new VehicleLookupParameter(vehicleClass, vehicleYear, vehicleMake, vehicleModel));

        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.GetCommonOptionsAsync(lookupRequest);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<CommonLookupInfo>>();

        return new ValueResponse<CommonLookupInfo>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.CommonLookupInfo
        };
    }

    /// <summary>
    /// Searches lienholders by free text through the lookup API. Value is the whole response
    /// content, so Successful and Messages appear both at the top level and again inside Value.
    /// </summary>
    public async Task<ValueResponse<LienholderLookupResponse>> GetLienholdersAsync(string search)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.LienholderLookup(search);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<LienholderLookupResponse>>();

        return new ValueResponse<LienholderLookupResponse>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content
        };
    }

    #region Eligibility

    /// <summary>
    /// From here on, most methods return response.Content directly, because the quote API already
    /// answers in the method's return type. Successful and Messages therefore pass through as
    /// received rather than being copied.
    /// </summary>
    public async Task<ValueResponse<MoneySaverOptionsApiResponse>> GetAvailableDiscountsAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetAvailableMoneySaversAsync(context);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<MoneySaverOptionsApiResponse>>();

        return response.Content;
    }

    /// <summary>
    /// Returns QuoteAvailableDiscount entries from a different quote API endpoint than
    /// GetAvailableDiscountsAsync, which returns a money-saver options object.
    /// </summary>
    public async Task<ValueResponse<List<QuoteAvailableDiscount>>> GetAllAvailableDiscountsAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetAllAvailableDiscountsAsync(context);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<List<QuoteAvailableDiscount>>>();

        return response.Content;
    }

    /// <summary>
    /// Checks a single discount by its ID for the quote. The ID is forwarded as given, with no
    /// check here for null or empty values.
    /// </summary>
    public async Task<ValueResponse<bool>> GetIsDiscountAvailableAsync(QuoteContext context, string discountID)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetIsDiscountAvailableAsync(context, discountID);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<bool>>();

        return response.Content;
    }

    #endregion Eligibility

    /// <summary>
    /// Returns key/value options for one field on one page, e.g. PageName.Driver with
    /// FieldName.MaritalStatus. Both enums and headerMode are forwarded unchanged to the quote API.
    /// </summary>
    public async Task<ListResponse<KeyValuePair<string, string>>> GetGeneralAvailabilityOptionsAsync(QuoteContext context, PageName pageName, FieldName fieldName, HeaderMode headerMode)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetGeneralAvailabilityOptionsAsync(context, pageName, fieldName, headerMode);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }

    /// <summary>
    /// Chat availability comes back as a string, not a bool, and is passed on exactly as received.
    /// </summary>
    public async Task<ValueResponse<string>> GetChatAvailabilityAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetChatAvailabilityAsync(context);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<string>>();

        return response.Content;
    }

    /// <summary>
    /// Takes no QuoteContext, only these four strings, which are forwarded in the same order.
    /// </summary>
    public async Task<ValueResponse<GetThemeApiResponse>> GetTheme(string theme, string product, string state, string planCode)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetThemeAsync(theme, product, state, planCode);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<GetThemeApiResponse>>();

        return response.Content;
    }

    /// <summary>
    /// All four arguments are strings forwarded in order. Swapping two of them at a call site still
    /// compiles but asks for a different number.
    /// </summary>
    public async Task<ValueResponse<string>> GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetContactPhoneNumberAsync(department, planCode, mediaCode, theme);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<string>>();

        return response.Content;
    }

    /// <summary>
    /// Unlike the contact number, the fraud number is resolved from the quote context plus a
    /// department.
    /// </summary>
    public async Task<ValueResponse<string>> GetFraudPhoneNumberAsync(QuoteContext context, string department)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetFraudPhoneNumberAsync(context, department);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<string>>();

        return response.Content;
    }

    /// <summary>
    /// This lambda is expression-bodied. It behaves the same as the block-bodied ones above and
    /// returns the awaited API result.
    /// </summary>
    public async Task<ListResponse<KeyValuePair<string, string>>> GetPrimaryUseOptionsAsync(QuoteContext context, string vehicleCategory)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetPrimaryUseOptionsAsync(context, vehicleCategory)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }

    public async Task<ListResponse<KeyValuePair<string, string>>> GetAnnualUsageAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetAnnualUsageAsync(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }

    /// <summary>
    /// RV types come back as combined classification entries rather than plain key/value pairs.
    /// </summary>
    public async Task<ListResponse<RVCombinedClassificationApiResponse>> GetRVTypesAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetRVTypesAsync(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<RVCombinedClassificationApiResponse>>();

        return response.Content;
    }

    /// <summary>
    /// Needs no context or request and returns a plain list of ints.
    /// </summary>
    public async Task<ListResponse<int>> GetVehicleYearsAsync()
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetVehicleYearsAsync()
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<int>>();

        return response.Content;
    }

    /// <summary>
    /// Overload of GetVehicleMakesAsync. This version takes a QuoteRequest, calls the quote API and
    /// returns MakeDisplayData entries. The version taking policy number, year and class goes
    /// through the common lookup endpoint instead. The compiler picks between them by argument
    /// types.
    /// </summary>
    public async Task<ListResponse<MakeDisplayData>> GetVehicleMakesAsync(QuoteRequest<GetVehicleDataRequest> request)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetVehicleMakesAsync(request)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<MakeDisplayData>>();

        return response.Content;
    }

    /// <summary>
    /// Same split as the make overload: this model lookup uses the quote API and returns key/value
    /// pairs rather than CommonLookupInfo.
    /// </summary>
    public async Task<ListResponse<KeyValuePair<string, string>>> GetVehicleModelsAsync(QuoteRequest<GetVehicleDataRequest> request)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetVehicleModelsAsync(request)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }

    /// <summary>
    /// Slides come back as a list of ints, from the same GetVehicleDataRequest shape used for makes
    /// and models.
    /// </summary>
    public async Task<ListResponse<int>> GetRVVehicleSlidesAsync(QuoteRequest<GetVehicleDataRequest> request)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetRVVehicleSlidesAsync(request)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<int>>();

        return response.Content;
    }

    /// <summary>
    /// The request carries a string array, and the result maps string keys to object values. Each
    /// value has to be cast by whoever reads it.
    /// </summary>
    public async Task<ValueResponse<Dictionary<string, object>>> GetQuoteData(QuoteRequest<string[]> request)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetQuoteData(request);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<Dictionary<string, object>>>();

        return response.Content;
    }

    /// <summary>
    /// Body styles use the same GetVehicleDataRequest shape as models and also come back as
    /// key/value pairs.
    /// </summary>
    public async Task<ListResponse<KeyValuePair<string, string>>> GetVehicleBodyStylesAsync(QuoteRequest<GetVehicleDataRequest> request)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetVehicleBodyStylesAsync(request)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }

    /// <summary>
    /// Returns a single NadaData value rather than a list, for the vehicle described in the
    /// request.
    /// </summary>
    public async Task<ValueResponse<NadaData>> GetNadaDataAsync(QuoteRequest<GetVehicleDataRequest> request)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetNadaDataAsync(request)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<NadaData>>();

        return response.Content;
    }

    /// <summary>
    /// Returns a bool and an Address together as a Tuple inside one ValueResponse.
    /// Standard.Models.Common.Address is written out in full because the usings above do not import
    /// that namespace.
    /// </summary>
    public async Task<ValueResponse<Tuple<bool, Standard.Models.Common.Address>>> ValidateAddressAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.ValidateAddressAsync(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<Tuple<bool, Standard.Models.Common.Address>>>();

        return response.Content;
    }

    /// <summary>
    /// Fetches coverage options through the common endpoint with flag AvailableCoverages. Value is
    /// the whole content rather than its CommonLookupInfo.
    /// </summary>
    public async Task<ValueResponse<CommonLookupResponse>> GetCoverageLookupsAsync(string policyNumber, string planType)
    {
        var request = new CommonLookupInfoRequest
        {
            PolicyNumber = policyNumber,
            OptionFlag = CommonLookupOption.AvailableCoverages
        };

        // planType is sent twice, under VehicleType and under VehicleCategory, so both parameters
        // carry the same value from this method.
        request.Parameters.Add(new LookupParameter<string>("VehicleType", planType));
        request.Parameters.Add(new LookupParameter<string>("VehicleCategory", planType));
        // IsRenewal is always false from this method, whatever the policy.
        request.Parameters.Add(new LookupParameter<bool>("IsRenewal", false));

        var response = await _wrap.ExAsync(async () =>
        {
            return await _lookupApi.GetCommonOptionsAsync(request);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<CommonLookupResponse>>();

        return new ValueResponse<CommonLookupResponse>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content
        };
    }

    /// <summary>
    /// Prohibited risks come back as a dictionary from string keys to lists of strings.
    /// </summary>
    public async Task<ValueResponse<Dictionary<string, List<string>>>> GetProhibitedRisksAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetProhibitedRisksAsync(context);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<Dictionary<string, List<string>>>>();

        return response.Content;
    }

	/// <summary>
	/// Here pageName is a plain string, not the PageName enum, so any value the caller passes is
	/// forwarded unchecked.
	/// </summary>
	public async Task<ValueResponse<IList<UWQuestionDisplay>>> CreateUWDisplayAndApplyConairOverridesAsync(QuoteContext context, string pageName)
		{
			var response = await _wrap.ExAsync(async () =>
			{
				return await _quoteApi.CreateUWDisplayAndApplyConairOverridesAsync(context, pageName);
			});

			if (!IsValidResponse(response))
				return GenericFailureResponse<ValueResponse<IList<UWQuestionDisplay>>>();

			return response.Content;
		}

		/// <summary>
		/// The consumer report message is a single string, returned as received.
		/// </summary>
		public async Task<ValueResponse<string>> GetConsumerReportMessageAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
        {
            return await _quoteApi.GetConsumerReportMessageAsync(context);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<string>>();

        return response.Content;
    }

    /// <summary>
    /// States come back as key/value pairs for the quote context.
    /// </summary>
    public async Task<ListResponse<KeyValuePair<string, string>>> GetStateList(QuoteContext context)
    {

        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetStateList(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }

    /// <summary>
    /// Counties come back as plain strings rather than key/value pairs.
    /// </summary>
    public async Task<ListResponse<string>> GetCountyListAsync(QuoteContext context)
    {

        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetCountyListAsync(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<string>>();

        return response.Content;
    }

    /// <summary>
    /// Proof codes are requested by policyID and come back as ProofCodeToDo entries.
    /// </summary>
    public async Task<ListResponse<ProofCodeToDo>> GetProofCodesAsync(QuoteContext context, int policyID)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetProofCodesAsync(policyID)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<ProofCodeToDo>>();

        return response.Content;
    }

    /// <summary>
    /// Required signors are returned as a list of ints.
    /// </summary>
    public async Task<ListResponse<int>> GetRequiredSignorsAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetRequiredSignorsAsync(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<int>>();

        return response.Content;
    }

    /// <summary>
    /// Vehicle categories are returned as ints, not as key/value pairs.
    /// </summary>
    public async Task<ListResponse<int>> GetVehicleCategoryAsync(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetVehicleCategoryAsync(context)
        );

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<int>>();

        return response.Content;
    }

    /// <summary>
    /// Returns the discounts already applied, as strings. The Eligibility methods above report
    /// which discounts are available.
    /// </summary>
    public async Task<ValueResponse<IList<string>>> GetAppliedDiscounts(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetAppliedDiscounts(context));

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<IList<string>>>();

        return response.Content;
    }

    /// <summary>
    /// The request carries a Tuple of a DefaultedProperty list and a string list. The reply is a
    /// DefaultedProperty list.
    /// </summary>
    public async Task<ValueResponse<IList<DefaultedProperty>>> PopulateAndSetDefaultsUWQuestionsAsync(QuoteRequest<Tuple<IList<DefaultedProperty>, IList<string>>> request)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.PopulateAndSetDefaultsUWQuestionsAsync(request));

        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<IList<DefaultedProperty>>>();

        return response.Content;
    }
    /// <summary>
    /// Additional interest types come back as key/value pairs for the quote context.
    /// </summary>
    public async Task<ListResponse<KeyValuePair<string, string>>> GetAdditionalInterestTypes(QuoteContext context)
    {
        var response = await _wrap.ExAsync(async () =>
            await _quoteApi.GetAdditionalInterestTypes(context));

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<KeyValuePair<string, string>>>();

        return response.Content;
    }
}
