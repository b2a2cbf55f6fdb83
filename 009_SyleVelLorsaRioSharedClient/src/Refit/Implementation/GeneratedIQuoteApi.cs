/*
 * Implements IQuoteApi with Refit. Each method puts its arguments into an object array in
 * parameter order, asks the IRequestBuilder for the request function matching the method name and
 * exact parameter types, runs that function with the shared HttpClient and casts the returned
 * object to the declared task type. Apart from the client and builder given to the constructor,
 * the class keeps no state. Results typed ApiResponse or IApiResponse carry HTTP failures inside
 * them, while bare model results surface those failures as Refit exceptions. Where a member has
 * both a public method and an explicit IQuoteApi implementation, calls through the interface reach
 * the explicit one.
 */
namespace Refit.Implementation
{
    using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
    using SyleVel.LorsaRio.Models.BusinessEntity;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account;
    using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
    using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
    using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
    using SyleVel.LorsaRio.Models.BusinessEntity.Paperless;
    using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
    using SyleVel.LorsaRio.Shared;
    using SyleVel.LorsaRio.Shared.Client;
    using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
    using SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::Refit;

    internal static partial class GeneratedSyleVel_LorsaRio_Shared_Client
    {
        /// <inheritdoc />
        [SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [ExcludeFromCodeCoverage]
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi
        {
        
            /// <summary>
            /// Turns an interface method name plus its parameter types into a function of
            /// HttpClient and argument array that sends the request and returns a task typed as
            /// object. Every member below asks it for that function again on each call; nothing is
            /// cached in this class.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Stores both dependencies as given, with no null checks, so a null builder only shows
            /// up as a NullReferenceException on the first API call rather than here.
            /// </summary>
            public SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Every request function receives this same client, so its base address, default
                // headers and handlers apply to all quote calls alike.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>> GetPriorLiabilityLimits(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // Refit binds array slots to parameters by position, so this single slot must hold
                // request exactly where the signature declares it.
                var arguments = new object[] { request };
                // The Type array picks the interface method by its exact parameter types, and a
                // type list that matches no method of this name fails at runtime, not at compile
                // time. The returned object is then cast to the declared task type, and a mismatch
                // there throws InvalidCastException.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>>)requestBuilder.BuildRestResultFuncForMethod("GetPriorLiabilityLimits", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>> GetAvailableMoneySaversAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // This has the same one-context shape as GetPriorLiabilityLimits; only the name
                // string and the result type differ, so a wrong name string would still compile
                // and send the other request.
                var arguments = new object[] { request };
                // The ApiResponse wrapper means a non-success HTTP status comes back inside the
                // result for the caller to check instead of being thrown. The payload model is the
                // SyleVel.Standard MoneySaverOptionsApiResponse.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetAvailableMoneySaversAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>> GetAllAvailableDiscountsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // A null context is still placed in the slot and handed to the request function as
                // is; nothing here checks it.
                var arguments = new object[] { request };
                // The cast names List of QuoteAvailableDiscount, so the task Refit builds from the
                // interface's return type must be exactly this type or the cast throws.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllAvailableDiscountsAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> GetIsDiscountAvailableAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string discountID)
            {
                // There are two slots, context then discountID, in the same order as the Type
                // array. A null discountID still takes its slot, so the positions do not shift.
                var arguments = new object[] { request, discountID };
                // The bool sits in a ValueResponse inside ApiResponse. Content is null when the
                // call failed, so check the ApiResponse before reading the value.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("GetIsDiscountAvailableAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetChatAvailabilityAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                // The value comes back as a string inside ValueResponse rather than a bool, so any
                // meaning given to it is left to the caller.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetChatAvailabilityAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>> GetThemeAsync(string theme, string product, string state, string planCode)
            {
                // These are four strings in the order theme, product, state, planCode. Swapping
                // two would still match the Type array and compile; only the values sent would be
                // wrong.
                var arguments = new object[] { theme, product, state, planCode };
                // The Type array is four typeof(string) entries. Adding or removing a parameter on
                // the interface means adding or removing an entry here and in the argument array
                // together.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetThemeAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme)
            {
                // The order is department, planCode, mediaCode, theme. Theme comes last here but
                // first in GetThemeAsync, so an argument list copied between the two would send
                // the values in the wrong slots.
                var arguments = new object[] { department, planCode, mediaCode, theme };
                // No QuoteContext is sent; the request is built only from the four strings.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetContactPhoneNumberAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetFraudPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string department)
            {
                // The context comes first, then department, matching the Type array; department is
                // a plain string and may be null.
                var arguments = new object[] { request, department };
                // The result is a string inside ValueResponse, wrapped in ApiResponse so that HTTP
                // errors stay in the result.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetFraudPhoneNumberAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Collections.Generic.Dictionary<string, object>>>> GetQuoteData(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]> request)
            {
                // The request body wraps a string array; its contents are whatever the caller
                // supplies.
                var arguments = new object[] { request };
                // The value is a Dictionary from string to object, so each entry's runtime type
                // depends on how the serializer reads untyped values, and callers must convert
                // each one before use.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Collections.Generic.Dictionary<string, object>>>>)requestBuilder.BuildRestResultFuncForMethod("GetQuoteData", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>> GetLoadQuoteDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // Takes a QuoteRequest around GetQuoteDataRequest, the same parameter type that
                // QuoteHasRatingDateAdjustmentAsync takes.
                var arguments = new object[] { request };
                // Here the payload is a QuoteResponse rather than a ValueResponse. It is still
                // wrapped in ApiResponse, so a failed status does not throw.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetLoadQuoteDataAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> QuoteHasRatingDateAdjustmentAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // This has the same parameter type as GetLoadQuoteDataAsync, so to the builder the
                // two differ only by the name string.
                var arguments = new object[] { request };
                // Read the bool only after the ApiResponse reports success, since Content can be
                // null otherwise.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("QuoteHasRatingDateAdjustmentAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveQuoteMarketingInfoDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>> request)
            {
                // The request carries a List of QuoteMarketingDataPoints. The generic argument in
                // typeof must be List, not IList, to match the declared parameter.
                var arguments = new object[] { request };
                // This returns ValueResponse<bool> under ApiResponse, the same shape that
                // SaveAdditionalInterest and SaveUWQuestionsAsync use.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveQuoteMarketingInfoDataAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>> GetGeneralAvailabilityOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName pageName, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName fieldName, SyleVel.LorsaRio.Models.Enums.HeaderMode headerMode)
            {
                // There are four slots: the context, the two LookupService enums, then HeaderMode.
                // The enum values are boxed into the object array in that order.
                var arguments = new object[] { request, pageName, fieldName, headerMode };
                // The result is a ListResponse of string key/value pairs, the same shape as
                // GetPrimaryUseOptionsAsync, GetAnnualUsageAsync and the vehicle model and body
                // style lists.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetGeneralAvailabilityOptionsAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName), typeof(SyleVel.LorsaRio.Models.Enums.HeaderMode) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>> GetPrimaryUseOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string vehicleCategory)
            {
                // The context goes first and the vehicleCategory string second, matching the Type
                // array below.
                var arguments = new object[] { request, vehicleCategory };
                // The options arrive as key/value string pairs inside a ListResponse, wrapped in
                // ApiResponse.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetPrimaryUseOptionsAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> DeleteDriver(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request, int driverId)
            {
                // driverId is an int and is boxed into the array; its slot comes second, after the
                // request.
                var arguments = new object[] { request, driverId };
                // There is no ApiResponse wrapper, so a non-success status makes the task fault
                // with a Refit exception instead of returning a result. Callers need a try/catch
                // around the await.
                return (Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)requestBuilder.BuildRestResultFuncForMethod("DeleteDriver", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>), typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> DeleteVehicle(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request, int vehicleId)
            {
                // This has the same shape as DeleteDriver, with the int vehicleId boxed into the
                // second slot.
                var arguments = new object[] { request, vehicleId };
                // The result is also unwrapped, so HTTP failures throw; on success the
                // QuoteResponse carries a QuoteVehicle.
                return (Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)requestBuilder.BuildRestResultFuncForMethod("DeleteVehicle", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>), typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>> GetAnnualUsageAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // This is a single-context call like GetCountyListAsync, differing only in the
                // name string and the result type.
                var arguments = new object[] { request };
                // The values arrive as string key/value pairs in a ListResponse, wrapped in
                // ApiResponse.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAnnualUsageAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <summary>
            /// From here on, types are spelled with global:: prefixes. These resolve from the root
            /// namespace, so a nested name inside Refit.Implementation cannot shadow SyleVel,
            /// System or Refit.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>> GetRVTypesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request};
                // Invocation binds tighter than the cast, so the cast applies to the task the
                // function returns, not to the function itself. The outer parentheses change
                // nothing.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetRVTypesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Takes no parameters, so nothing from the quote is sent with this request.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetVehicleYearsAsync()
            {
                // This is an empty array rather than null, so the request function gets zero
                // arguments for zero parameters.
                var arguments = new object[] { };
                // The empty Type array selects the parameterless method of this name. The years
                // come back as ints in a ListResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleYearsAsync", new global::System.Type[] { } )(Client, arguments));
            }

            /// <summary>
            /// Makes, models, RV slides, body styles and Nada data all take
            /// QuoteRequest&lt;GetVehicleDataRequest&gt;; only the name string tells the builder
            /// which one to call.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>> GetVehicleMakesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                // Each make arrives as a MakeDisplayData object, unlike models and body styles,
                // which come back as string pairs.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleMakesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Same request type as GetVehicleMakesAsync, in the single argument slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetVehicleModelsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                // Models come back as key/value string pairs in a ListResponse, wrapped in
                // ApiResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleModelsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Same request type as the other vehicle data calls, passed in one slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetRVVehicleSlidesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                // The slide values come back as ints in a ListResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetRVVehicleSlidesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Same request type as makes and models; only the name string differs.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetVehicleBodyStylesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                // Body styles arrive as key/value string pairs, the same shape as models.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleBodyStylesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Same vehicle data request as the list calls above.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>> GetNadaDataAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                // Unlike the other vehicle data calls, the value is a single NadaData object from
                // SyleVel.Standard rather than a list.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>>)requestBuilder.BuildRestResultFuncForMethod("GetNadaDataAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Only the context is sent, in the single slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, global::SyleVel.Standard.Models.Common.Address>>>> ValidateAddressAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request};
                // The value is a System.Tuple of a bool and a SyleVel.Standard Address; its parts
                // are read through Item1 and Item2.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, global::SyleVel.Standard.Models.Common.Address>>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateAddressAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// policyID is the only argument and an int, so it is boxed. No QuoteContext is sent
            /// with this call.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>> GetProofCodesAsync(int policyID)
            {
                var arguments = new object[] { policyID};
                // The Type array names int, so changing policyID to any other type on the
                // interface needs this entry changed too.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>>)requestBuilder.BuildRestResultFuncForMethod("GetProofCodesAsync", new global::System.Type[] { typeof(int) } )(Client, arguments));
            }

            /// <summary>
            /// The parameter is named context rather than request; the name has no effect on this
            /// call, since only position and type matter.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>> GetCountyListAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // Counties arrive as plain strings in a ListResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetCountyListAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot, like GetCountyListAsync.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetStateList(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // States arrive as key/value string pairs, unlike counties, which are plain
                // strings.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetStateList", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot; nothing else is sent.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>> GetProhibitedRisksAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The value maps each string key to a List of strings, inside ValueResponse and
                // ApiResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>>)requestBuilder.BuildRestResultFuncForMethod("GetProhibitedRisksAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot, with the same shape as GetVehicleCategoryAsync.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetRequiredSignorsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The values come back as ints in a ListResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetRequiredSignorsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetVehicleCategoryAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // Categories come back as ints in a ListResponse, not as the key/value pairs used
                // by the option lists.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleCategoryAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> IsInstallmentAvailableAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The bool sits in a ValueResponse; check the ApiResponse for success first, since
                // Content is null on failure.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("IsInstallmentAvailableAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot, with the same request shape as IsInstallmentAvailableAsync.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SetPaymentMethodDefaultAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The same ValueResponse<bool> under ApiResponse as IsInstallmentAvailableAsync.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SetPaymentMethodDefaultAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The context goes first, then the SyleVel.Standard PageName enum, boxed into the
            /// second slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>> EvaluateBusinessRulesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, global::SyleVel.Standard.Models.Enums.PageName pageName)
            {
                var arguments = new object[] { context, pageName};
                // The result is a QuoteRulesResponse inside ValueResponse, the same value type
                // that SaveQuoteAdditionalInfoAsync returns.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>>)requestBuilder.BuildRestResultFuncForMethod("EvaluateBusinessRulesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(global::SyleVel.Standard.Models.Enums.PageName) } )(Client, arguments));
            }

            /// <summary>
            /// Same two arguments, in the same order, as EvaluateBusinessRulesAsync.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>> ExecuteApplicationRulesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, global::SyleVel.Standard.Models.Enums.PageName pageName)
            {
                var arguments = new object[] { context, pageName};
                // The value here is a QuoteRefer rather than a QuoteRulesResponse; only the name
                // and the result differ from EvaluateBusinessRulesAsync.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>>)requestBuilder.BuildRestResultFuncForMethod("ExecuteApplicationRulesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(global::SyleVel.Standard.Models.Enums.PageName) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> RemoveRulesBeforeBind(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The result is ValueResponse<bool> under ApiResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("RemoveRulesBeforeBind", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetConsumerReportMessageAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The message comes back as a string inside ValueResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetConsumerReportMessageAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot, with the same shape as OrderCurrentCarrierAsync.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> OrderCreditAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The result is ValueResponse<bool> under ApiResponse, so an HTTP failure does not
                // throw here.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("OrderCreditAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> OrderCurrentCarrierAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The same result shape as OrderCreditAsync; only the name string differs.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("OrderCurrentCarrierAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>> GetAppliedDiscounts(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // The cast names IList of string, not List, so it must match the interface's
                // declared return type exactly.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAppliedDiscounts", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a QuoteAdditionalData from the Rate namespace.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SetPriorPolicyInfo(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData> request)
            {
                var arguments = new object[] { request};
                // The result is ValueResponse<bool> under ApiResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SetPriorPolicyInfo", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData>) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetAdditionalInterestTypes(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                // Types arrive as key/value string pairs in a ListResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAdditionalInterestTypes", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a VehicleVinDataRequest.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>> ValidateAndGetVinDataAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest> request)
            {
                var arguments = new object[] { request};
                // The value is a VehicleVinDataResponse inside ValueResponse and ApiResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateAndGetVinDataAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Only the context is sent, in the single slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>> ValidateQuoteContextAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request};
                // The result is a QuoteResponse of QuoteLineOfBusiness inside ApiResponse, so a
                // failed status is returned rather than thrown.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateQuoteContextAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a QuoteOrchestration, and the response carries the same type back.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>> OrchestrateAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration> request)
            {
                var arguments = new object[] { request};
                // This result is not wrapped in ApiResponse, so a non-success status throws a
                // Refit exception from the awaited task.
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>>)requestBuilder.BuildRestResultFuncForMethod("OrchestrateAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a LienholderInfoDataRequest, the same type that
            /// SaveAdditionalInterest takes.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> RemoveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                var arguments = new object[] { request};
                // Because Remove and Save share a parameter type, only the name string decides
                // which request is sent.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("RemoveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Same request type as RemoveAdditionalInterest, in one slot.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                var arguments = new object[] { request};
                // The result is ValueResponse<bool> under ApiResponse.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a QuoteDriver, the same type that SaveDriverAsync and
            /// DeleteDriver's first parameter use.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> SavePrimaryDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                var arguments = new object[] { request};
                // This result is unwrapped, so HTTP failures fault the task with a Refit
                // exception.
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)requestBuilder.BuildRestResultFuncForMethod("SavePrimaryDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) } )(Client, arguments));
            }

            /// <summary>
            /// Same parameter type as SavePrimaryDriverAsync; only the name string tells them
            /// apart.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> SaveDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                var arguments = new object[] { request};
                // This result is unwrapped too, so callers catch the exception on failure.
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)requestBuilder.BuildRestResultFuncForMethod("SaveDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a QuoteVehicle, the same type that ValidateVehicleAsync takes.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> SaveVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request)
            {
                var arguments = new object[] { request};
                // This result is unwrapped, so HTTP failures throw; on success the response
                // carries the saved QuoteVehicle.
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)requestBuilder.BuildRestResultFuncForMethod("SaveVehicleAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) } )(Client, arguments));
            }

            /// <summary>
            /// Same parameter type as SaveVehicleAsync, but the response carries a QuoteRefer
            /// instead of the vehicle.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>> ValidateVehicleAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request) {
                var arguments = new object[] { request };
                // There is no ApiResponse wrapper, so a non-success status throws from the awaited
                // task.
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>)requestBuilder.BuildRestResultFuncForMethod("ValidateVehicleAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a System.Tuple of two lists: the DefaultedProperty items and a
            /// list of strings.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>> PopulateAndSetDefaultsUWQuestionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>> request) {
                var arguments = new object[] { request };
                // The Type array repeats the full nested tuple type; any change to the tuple on
                // the interface must be made here too.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>>)requestBuilder.BuildRestResultFuncForMethod("PopulateAndSetDefaultsUWQuestionsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>>) } )(Client, arguments));
            }

            /// <summary>
            /// pageName is a plain string here, not one of the PageName enums that other calls use.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>> CreateUWDisplayAndApplyConairOverridesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, string pageName) {
                var arguments = new object[] { context, pageName };
                // The value is an IList of UWQuestionDisplay inside ValueResponse and ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>>)requestBuilder.BuildRestResultFuncForMethod("CreateUWDisplayAndApplyConairOverridesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a List of UWQuestionDisplay, and pageName follows in the second
            /// slot as a string.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveUWQuestionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>> request, string pageName) {
                var arguments = new object[] { request, pageName };
                // The Type array names List, while CreateUWDisplayAndApplyConairOverridesAsync
                // returns IList, so a caller saving what it loaded must pass a List.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveUWQuestionsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a QuoteBillingDataRequest from the Rate namespace.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>> GetRateAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest> request) {
                var arguments = new object[] { request };
                // This result is unwrapped, so a failed status throws instead of returning.
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetRateAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a ProcessBindRequest.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>> ProcessBindAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest> request) {
                var arguments = new object[] { request };
                // The ProcessBindResponse arrives inside an unwrapped QuoteResponse, so HTTP
                // failures throw.
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>>)requestBuilder.BuildRestResultFuncForMethod("ProcessBindAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// draftDay is an int and is boxed into the second slot, after the context.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>> GetDraftDatesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, int draftDay) {
                var arguments = new object[] { context, draftDay };
                // This result is unwrapped, so a failed status throws.
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetDraftDatesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(int) } )(Client, arguments));
            }

            /// <summary>
            /// The request is a ProduceEsignatureUrlRequest sent on its own, not wrapped in a
            /// QuoteRequest.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse> GetEsigStatusNotificationWithUrlAsync(SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest request) {
                var arguments = new object[] { request };
                // The result type is neither ApiResponse nor QuoteResponse, so HTTP failures throw
                // and the body is read straight into GetEsignatureURLWithStatusResponse.
                return ((System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>)requestBuilder.BuildRestResultFuncForMethod("GetEsigStatusNotificationWithUrlAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest) } )(Client, arguments));
            }

            /// <summary>
            /// The request is a GetPaymentGatewayURLRequest sent on its own, not wrapped in a
            /// QuoteRequest.
            /// </summary>
            public System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>> GetPaymentGatewayURL(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest request) {
                var arguments = new object[] { request };
                // This ValueResponse is not wrapped in ApiResponse, so a failed status throws
                // rather than coming back in the result.
                return ((System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPaymentGatewayURL", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps an IDictionary from string to CoverageDisplayCompositionData,
            /// while the value returned is a Dictionary from string to a List of
            /// VehicleCoverageData.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>> GetQuoteCoveragesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>> request) {
                var arguments = new object[] { request };
                // The typeof names IDictionary, so the interface parameter must be declared as
                // IDictionary, not Dictionary, for the builder to find it.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>>)requestBuilder.BuildRestResultFuncForMethod("GetQuoteCoveragesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a SaveCoveragesRequest.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveLiabilityCoveragesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest> request) {
                var arguments = new object[] { request };
                // The result is ValueResponse<bool> under ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveLiabilityCoveragesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a List of SaveVehicleCoverageData.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveVehicleCoveragesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>> request) {
                var arguments = new object[] { request };
                // The result is the same ValueResponse<bool> under ApiResponse as
                // SaveLiabilityCoveragesAsync.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveVehicleCoveragesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a GetValidCoverageLimitsRequest.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>> GetValidCoverageLimitsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest> request) {
                var arguments = new object[] { request };
                // The value is a GetValidCoverageLimitsResponse inside ValueResponse and
                // ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetValidCoverageLimitsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Only the context is sent.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> EvaluateCoverageRulesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                // The result is ValueResponse<bool> under ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("EvaluateCoverageRulesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a List of AdditionalCoverage, the same element type that
            /// GetEnhancedFeaturesAndProducts returns.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveEnhancedFeaturesAndProducts(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>> request) {
                var arguments = new object[] { request };
                // The result is ValueResponse<bool> under ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveEnhancedFeaturesAndProducts", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>) } )(Client, arguments));
            }

            /// <summary>
            /// The parameter is named quoteContext, but only its position and type matter to this
            /// call.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>>>> GetEnhancedFeaturesAndProducts(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext quoteContext) {
                var arguments = new object[] { quoteContext };
                // The value maps each string key to a List of AdditionalCoverage.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>>>>)requestBuilder.BuildRestResultFuncForMethod("GetEnhancedFeaturesAndProducts", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// One context slot.
            /// </summary>
            public System.Threading.Tasks.Task<IApiResponse> ReleaseScheduledJobs(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext quoteContext) {
                var arguments = new object[] { quoteContext };
                // The non-generic IApiResponse carries the status and headers without a typed
                // body, so there is nothing to deserialize here.
                return ((System.Threading.Tasks.Task<IApiResponse>)requestBuilder.BuildRestResultFuncForMethod("ReleaseScheduledJobs", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// There are two strings, licenseState then licenseNumber; swapping them would still
            /// match the Type array.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string[]>>> ValidateLicenseAsync(string licenseState, string licenseNumber) {
                var arguments = new object[] { licenseState, licenseNumber };
                // The value is a string array inside ValueResponse and ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string[]>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateLicenseAsync", new System.Type[] { typeof(string), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a UISnapshotData.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<bool>> SaveSnapshotAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.UISnapshotData> request) {
                var arguments = new object[] { request };
                // Here the bool comes directly in ApiResponse, with no ValueResponse around it, so
                // there are no Successful or Messages fields to read.
                return ((System.Threading.Tasks.Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("SaveSnapshotAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.UISnapshotData>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a SaveQuoteAdditionalInfoRequest.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>> SaveQuoteAdditionalInfoAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.SaveQuoteAdditionalInfoRequest> request) {
                var arguments = new object[] { request };
                // The value is a QuoteRulesResponse, the same type that EvaluateBusinessRulesAsync
                // returns.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>>)requestBuilder.BuildRestResultFuncForMethod("SaveQuoteAdditionalInfoAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.SaveQuoteAdditionalInfoRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a FraudCheckDataRequest.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Tuple<bool, bool>>>> IsFraudCheck(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.FraudCheckDataRequest> request) {
                var arguments = new object[] { request };
                // The value is a System.Tuple of two bools, read through Item1 and Item2.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Tuple<bool, bool>>>>)requestBuilder.BuildRestResultFuncForMethod("IsFraudCheck", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.FraudCheckDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// This is an explicit implementation, so calls made through IQuoteApi land here rather
            /// than on the public GetPriorLiabilityLimits above, even though both build the same
            /// request.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPriorLiabilityLimits(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                // Same single slot as the public method, so both paths send identical arguments.
                var arguments = new object[] { request };
                // The name is still a string literal, so a rename on the interface is only caught
                // at runtime.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>>)requestBuilder.BuildRestResultFuncForMethod("GetPriorLiabilityLimits", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetAvailableMoneySaversAsync; interface callers
            /// reach this one.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAvailableMoneySaversAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                // Same name and Type array as the public version, so both resolve to the same
                // request function.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetAvailableMoneySaversAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetAllAvailableDiscountsAsync; interface callers
            /// reach this one.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAllAvailableDiscountsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                // The cast repeats the List of QuoteAvailableDiscount result type exactly as the
                // public method does.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllAvailableDiscountsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetIsDiscountAvailableAsync.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetIsDiscountAvailableAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string discountID) {
                // The context comes first and discountID second, the same as the public version.
                var arguments = new object[] { request, discountID };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("GetIsDiscountAvailableAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetChatAvailabilityAsync.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetChatAvailabilityAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                // The string result arrives inside ValueResponse under ApiResponse.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetChatAvailabilityAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetThemeAsync; interface callers reach this one.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetThemeAsync(string theme, string product, string state, string planCode) {
                // Keep this order of four strings identical to the public method's order, or the
                // two paths send different requests.
                var arguments = new object[] { theme, product, state, planCode };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetThemeAsync", new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetContactPhoneNumberAsync.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme) {
                // The order is department, planCode, mediaCode, theme, the same as the public
                // version.
                var arguments = new object[] { department, planCode, mediaCode, theme };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetContactPhoneNumberAsync", new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetFraudPhoneNumberAsync.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetFraudPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string department) {
                var arguments = new object[] { request, department };
                // The context comes first and department second in the Type array.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetFraudPhoneNumberAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// Explicit counterpart of the public GetQuoteData.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, object>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetQuoteData(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]> request) {
                var arguments = new object[] { request };
                // System.String[] in the typeof is the same type as string[], so this lookup
                // matches the public method's lookup.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string , object>>>>)requestBuilder.BuildRestResultFuncForMethod("GetQuoteData", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.String[]>) } )(Client, arguments));
            }

            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetLoadQuoteDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // Explicit implementation of GetLoadQuoteDataAsync, with one slot for the request.
                var arguments = new object[] { request };
                // nameof ties the lookup to IQuoteApi's member, so renaming the interface method
                // updates this string or fails to compile. The inner cast fixes the delegate type
                // before it is invoked, and the outer cast turns its object result into the task.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetLoadQuoteDataAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.QuoteHasRatingDateAdjustmentAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // Explicit implementation of QuoteHasRatingDateAdjustmentAsync, with the same
                // parameter type as GetLoadQuoteDataAsync.
                var arguments = new object[] { request };
                // Here nameof gives the only difference from the lookup above, since the Type
                // arrays are identical.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.QuoteHasRatingDateAdjustmentAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveQuoteMarketingInfoDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>> request)
            {
                // Explicit implementation of SaveQuoteMarketingInfoDataAsync, with the
                // list-carrying request in one slot.
                var arguments = new object[] { request };
                // The typeof still names List, not IList, matching the interface parameter.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveQuoteMarketingInfoDataAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetGeneralAvailabilityOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName pageName, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName fieldName, SyleVel.LorsaRio.Models.Enums.HeaderMode headerMode)
            {
                // Explicit implementation of GetGeneralAvailabilityOptionsAsync; the four slots
                // follow the context, page, field and header order.
                var arguments = new object[] { request, pageName, fieldName, headerMode };
                // The Type array names the LookupService enums and HeaderMode in that same order.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetGeneralAvailabilityOptionsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName), typeof(SyleVel.LorsaRio.Models.Enums.HeaderMode) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPrimaryUseOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string vehicleCategory)
            {
                // Explicit implementation of GetPrimaryUseOptionsAsync: the context, then
                // vehicleCategory.
                var arguments = new object[] { request, vehicleCategory };
                // The string pairs come back in a ListResponse under ApiResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPrimaryUseOptionsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteDriver(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request, int driverId)
            {
                // Explicit implementation of DeleteDriver; driverId is boxed into the second slot.
                var arguments = new object[] { request, driverId };
                // This result is unwrapped, so failures throw from the await.
                return (global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteDriver), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>), typeof(int) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteVehicle(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request, int vehicleId)
            {
                // Explicit implementation of DeleteVehicle; vehicleId is boxed into the second
                // slot.
                var arguments = new object[] { request, vehicleId };
                // This result is unwrapped, like DeleteDriver.
                return (global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteVehicle), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>), typeof(int) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAnnualUsageAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // Explicit implementation of GetAnnualUsageAsync, with one context slot.
                var arguments = new object[] { request };
                // nameof keeps the lookup in step with the interface member name.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAnnualUsageAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVTypesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // The response element type comes from the SyleVel.Standard model namespace, not
                // the LorsaRio one. A change on either side must keep the deserialized shape
                // compatible.
                var arguments = new object[] { request };
                // The lookup uses nameof, and the result is cast through the same two steps as the
                // calls above.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVTypesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleYearsAsync()
            {
                // No parameters, so the array is empty.
                var arguments = new object[] {  };
                // The empty Type array selects the parameterless GetVehicleYearsAsync.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleYearsAsync), new global::System.Type[] {  } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleMakesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // Explicit implementation of GetVehicleMakesAsync.
                var arguments = new object[] { request };
                // MakeDisplayData items come back in a ListResponse under ApiResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleMakesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleModelsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // Explicit implementation of GetVehicleModelsAsync, with the same request type as
                // makes.
                var arguments = new object[] { request };
                // Only the nameof target separates this lookup from the makes lookup.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleModelsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVVehicleSlidesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // Explicit implementation of GetRVVehicleSlidesAsync.
                var arguments = new object[] { request };
                // The ints come back in a ListResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVVehicleSlidesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleBodyStylesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // Explicit implementation of GetVehicleBodyStylesAsync.
                var arguments = new object[] { request };
                // The string pairs come back in a ListResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleBodyStylesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetNadaDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // Explicit implementation of GetNadaDataAsync.
                var arguments = new object[] { request };
                // A single NadaData value comes back in ValueResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetNadaDataAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, SyleVel.Standard.Models.Common.Address>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateAddressAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // Explicit implementation of ValidateAddressAsync, with one context slot.
                var arguments = new object[] { request };
                // The bool and Address tuple comes back in ValueResponse under ApiResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, SyleVel.Standard.Models.Common.Address>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateAddressAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProofCodesAsync(int policyID)
            {
                // Explicit implementation of GetProofCodesAsync; the int policyID is boxed.
                var arguments = new object[] { policyID };
                // typeof(int) must match the interface parameter type exactly.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProofCodesAsync), new global::System.Type[] { typeof(int) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetCountyListAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetCountyListAsync.
                var arguments = new object[] { context };
                // The county names arrive as plain strings.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetCountyListAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetStateList(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetStateList.
                var arguments = new object[] { context };
                // The states arrive as string pairs.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetStateList), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProhibitedRisksAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetProhibitedRisksAsync.
                var arguments = new object[] { context };
                // The value is a Dictionary from string to a List of strings.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProhibitedRisksAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRequiredSignorsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetRequiredSignorsAsync.
                var arguments = new object[] { context };
                // The ints arrive in a ListResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRequiredSignorsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleCategoryAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetVehicleCategoryAsync.
                var arguments = new object[] { context };
                // The ints arrive in a ListResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleCategoryAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.IsInstallmentAvailableAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of IsInstallmentAvailableAsync.
                var arguments = new object[] { context };
                // The bool is in ValueResponse; check the ApiResponse first.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.IsInstallmentAvailableAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SetPaymentMethodDefaultAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of SetPaymentMethodDefaultAsync.
                var arguments = new object[] { context };
                // Same result shape as IsInstallmentAvailableAsync.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SetPaymentMethodDefaultAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.EvaluateBusinessRulesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, SyleVel.Standard.Models.Enums.PageName pageName)
            {
                // pageName here is the SyleVel.Standard.Models.Enums.PageName type, not the
                // LookupService.PageName used by GetGeneralAvailabilityOptionsAsync. The Type
                // array below must name the Standard one.
                var arguments = new object[] { context, pageName };
                // The QuoteRulesResponse comes back in ValueResponse under ApiResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.EvaluateBusinessRulesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.Standard.Models.Enums.PageName) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ExecuteApplicationRulesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, SyleVel.Standard.Models.Enums.PageName pageName)
            {
                // Explicit implementation of ExecuteApplicationRulesAsync, with the same two slots
                // as EvaluateBusinessRulesAsync.
                var arguments = new object[] { context, pageName };
                // The second typeof is the Standard PageName here as well.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ExecuteApplicationRulesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.Standard.Models.Enums.PageName) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.RemoveRulesBeforeBind(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of RemoveRulesBeforeBind.
                var arguments = new object[] { context };
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.RemoveRulesBeforeBind), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetConsumerReportMessageAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetConsumerReportMessageAsync.
                var arguments = new object[] { context };
                // The message arrives as a string in ValueResponse.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetConsumerReportMessageAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrderCreditAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of OrderCreditAsync.
                var arguments = new object[] { context };
                // This is the last member that uses nameof; the members after it go back to string
                // literals.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrderCreditAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrderCurrentCarrierAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of OrderCurrentCarrierAsync, with one context slot.
                var arguments = new object[] { context };
                // Building the function into func and then invoking it behaves the same as the
                // one-line form above; the name here is a string literal, so a rename is only
                // caught at runtime.
                var func = requestBuilder.BuildRestResultFuncForMethod("OrderCurrentCarrierAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // func returns object, which is cast to the ApiResponse task.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAppliedDiscounts(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetAppliedDiscounts.
                var arguments = new object[] { context };
                // The lookup is by string literal and the context type.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAppliedDiscounts", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // The cast names IList of string, matching the interface.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SetPriorPolicyInfo(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData> request)
            {
                // Explicit implementation of SetPriorPolicyInfo.
                var arguments = new object[] { request };
                // The Type array names the Rate QuoteAdditionalData request.
                var func = requestBuilder.BuildRestResultFuncForMethod("SetPriorPolicyInfo", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData>) });
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAdditionalInterestTypes(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Explicit implementation of GetAdditionalInterestTypes.
                var arguments = new object[] { context };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAdditionalInterestTypes", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // The string pairs arrive in a ListResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateAndGetVinDataAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest> request)
            {
                // Explicit implementation of ValidateAndGetVinDataAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateAndGetVinDataAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest>) });
                // The VehicleVinDataResponse arrives in ValueResponse under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateQuoteContextAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // Explicit implementation of ValidateQuoteContextAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateQuoteContextAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // The QuoteResponse is under ApiResponse, so failures do not throw.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrchestrateAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration> request)
            {
                // Explicit implementation of OrchestrateAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("OrchestrateAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>) });
                // The QuoteResponse is not wrapped, so failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.RemoveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                // Explicit implementation of RemoveAdditionalInterest.
                var arguments = new object[] { request };
                // The same Type array as SaveAdditionalInterest; the literal name picks the
                // request.
                var func = requestBuilder.BuildRestResultFuncForMethod("RemoveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                // Explicit implementation of SaveAdditionalInterest.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) });
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SavePrimaryDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                // Explicit implementation of SavePrimaryDriverAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SavePrimaryDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) });
                // The QuoteResponse is unwrapped, so failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                // Explicit implementation of SaveDriverAsync.
                var arguments = new object[] { request };
                // The same Type array as SavePrimaryDriverAsync; only the literal differs.
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) });
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request)
            {
                // Explicit implementation of SaveVehicleAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveVehicleAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) });
                // The QuoteResponse is unwrapped, so failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request)
            {
                // Explicit implementation of ValidateVehicleAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateVehicleAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) });
                // The QuoteRefer arrives in an unwrapped QuoteResponse.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.PopulateAndSetDefaultsUWQuestionsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>> request)
            {
                // Explicit implementation of PopulateAndSetDefaultsUWQuestionsAsync.
                var arguments = new object[] { request };
                // The nested tuple type must match the interface exactly.
                var func = requestBuilder.BuildRestResultFuncForMethod("PopulateAndSetDefaultsUWQuestionsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.CreateUWDisplayAndApplyConairOverridesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, string pageName)
            {
                // Explicit implementation; pageName is a string here.
                var arguments = new object[] { context, pageName };
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateUWDisplayAndApplyConairOverridesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) });
                // The IList of UWQuestionDisplay arrives under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveUWQuestionsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>> request, string pageName)
            {
                // Explicit implementation of SaveUWQuestionsAsync: the request, then pageName.
                var arguments = new object[] { request, pageName };
                // The Type array names List and string in that order.
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveUWQuestionsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>), typeof(string) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRateAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest> request)
            {
                // Explicit implementation of GetRateAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRateAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest>) });
                // The result is unwrapped, so failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ProcessBindAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest> request)
            {
                // Explicit implementation of ProcessBindAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ProcessBindAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest>) });
                // The ProcessBindResponse arrives in an unwrapped QuoteResponse.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetDraftDatesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, int draftDay)
            {
                // Explicit implementation of GetDraftDatesAsync; draftDay is boxed into the second
                // slot.
                var arguments = new object[] { context, draftDay };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDraftDatesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(int) });
                // The result is unwrapped, so failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetEsigStatusNotificationWithUrlAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest request)
            {
                // Explicit implementation; the e-signature request is sent on its own.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetEsigStatusNotificationWithUrlAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest) });
                // The result is neither ApiResponse nor QuoteResponse, so failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPaymentGatewayURL(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest request)
            {
                // Explicit implementation of GetPaymentGatewayURL.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentGatewayURL", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest) });
                // The ValueResponse is unwrapped, so a failed status throws.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetQuoteCoveragesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>> request)
            {
                // Explicit implementation of GetQuoteCoveragesAsync.
                var arguments = new object[] { request };
                // The typeof names IDictionary, matching the interface parameter.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetQuoteCoveragesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveLiabilityCoveragesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest> request)
            {
                // Explicit implementation of SaveLiabilityCoveragesAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveLiabilityCoveragesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest>) });
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveVehicleCoveragesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>> request)
            {
                // Explicit implementation of SaveVehicleCoveragesAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveVehicleCoveragesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>>) });
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetValidCoverageLimitsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest> request)
            {
                // Explicit implementation of GetValidCoverageLimitsAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetValidCoverageLimitsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest>) });
                // The limits response arrives in ValueResponse under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.EvaluateCoverageRulesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // Explicit implementation of EvaluateCoverageRulesAsync.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("EvaluateCoverageRulesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveEnhancedFeaturesAndProducts(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>> request)
            {
                // Explicit implementation of SaveEnhancedFeaturesAndProducts.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveEnhancedFeaturesAndProducts", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>) });
                // The result is ValueResponse<bool> under ApiResponse.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }
        }
    }
}
