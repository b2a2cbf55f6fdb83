#pragma warning disable
namespace Refit.Implementation
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::Refit;

    internal static partial class Generated
    {
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi
        {
            /// <summary>
            /// Every method in this class has the same shape: it packs its parameters into an
            /// object array and passes that array to the delegate Refit builds for the interface
            /// method of the same name. The HTTP verb, route and body handling come from the
            /// attributes on the interface, not from this class.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>> GetRVTypesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // The array is passed by position, so its order must match the parameter order of
                // the interface method. Swapping two entries here sends each value to the wrong
                // route or body slot.
                var arguments = new object[] { request};
                // Refit finds the interface method by its name plus this exact Type array.
                // Renaming the method or changing a parameter type on the interface without
                // changing this string and array makes the lookup fail when the call runs.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetRVTypesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// This method takes no parameters, so the request carries only what the interface
            /// attributes define.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetVehicleYearsAsync()
            {
                // An empty array, not null, keeps the argument count at zero to match the empty
                // Type array below.
                var arguments = new object[] { };
                // The empty Type array selects the parameterless overload. If an overload with
                // parameters is added to the interface under the same name, the lookup still
                // resolves to this one.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleYearsAsync", new global::System.Type[] { } )(Client, arguments));
            }

            /// <summary>
            /// The Type array below names the closed generic
            /// QuoteRequest&lt;GetVehicleDataRequest&gt;. The same open type closed over a
            /// different argument counts as a different signature in the lookup.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>> GetVehicleMakesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleMakesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// Models and body styles both come back as string pairs. The shown code does not fix
            /// which side of each pair is the key.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetVehicleModelsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleModelsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetRVVehicleSlidesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetRVVehicleSlidesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetVehicleBodyStylesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleBodyStylesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>> GetNadaDataAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>>)requestBuilder.BuildRestResultFuncForMethod("GetNadaDataAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The payload is a Tuple&lt;bool, Address&gt;, so its JSON form uses Item1 and Item2.
            /// The server must serialize the tuple with those member names, or both values arrive
            /// as their defaults.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, global::SyleVel.Standard.Models.Common.Address>>>> ValidateAddressAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, global::SyleVel.Standard.Models.Common.Address>>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateAddressAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// This is the only method keyed by a bare int rather than a quote context or request.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>> GetProofCodesAsync(int policyID)
            {
                // The int policyID is boxed into the object array. Refit formats it into the route
                // or query string according to the interface attributes.
                var arguments = new object[] { policyID};
                // typeof(int) must stay a non-nullable int to match the interface. Changing the
                // interface parameter to int? without changing this breaks the method lookup.
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>>)requestBuilder.BuildRestResultFuncForMethod("GetProofCodesAsync", new global::System.Type[] { typeof(int) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>> GetCountyListAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetCountyListAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetStateList(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetStateList", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// A missing key in the returned dictionary can't be told apart from a key with an
            /// empty list unless the caller checks for both.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>> GetProhibitedRisksAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>>)requestBuilder.BuildRestResultFuncForMethod("GetProhibitedRisksAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetRequiredSignorsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetRequiredSignorsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> GetVehicleCategoryAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleCategoryAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> IsInstallmentAvailableAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("IsInstallmentAvailableAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SetPaymentMethodDefaultAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SetPaymentMethodDefaultAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// This method and ExecuteApplicationRulesAsync take two parameters. Both the argument
            /// array and the Type array must list context first and pageName second.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>> EvaluateBusinessRulesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, global::SyleVel.Standard.Models.Enums.PageName pageName)
            {
                // The pageName enum is boxed here. Refit serializes it according to the attribute
                // on the interface parameter and its settings, either as a name or as a number.
                var arguments = new object[] { context, pageName};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>>)requestBuilder.BuildRestResultFuncForMethod("EvaluateBusinessRulesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(global::SyleVel.Standard.Models.Enums.PageName) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>> ExecuteApplicationRulesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, global::SyleVel.Standard.Models.Enums.PageName pageName)
            {
                var arguments = new object[] { context, pageName};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>>)requestBuilder.BuildRestResultFuncForMethod("ExecuteApplicationRulesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(global::SyleVel.Standard.Models.Enums.PageName) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> RemoveRulesBeforeBind(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("RemoveRulesBeforeBind", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetConsumerReportMessageAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetConsumerReportMessageAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> OrderCreditAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("OrderCreditAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> OrderCurrentCarrierAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("OrderCurrentCarrierAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The value is declared as IList&lt;string&gt;, so the JSON deserializer picks the
            /// concrete list type.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>> GetAppliedDiscounts(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAppliedDiscounts", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// SetPriorPolicyInfo, RemoveAdditionalInterest and SaveAdditionalInterest report only
            /// a bool. Any data the server changes has to be fetched again.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SetPriorPolicyInfo(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SetPriorPolicyInfo", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData>) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> GetAdditionalInterestTypes(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAdditionalInterestTypes", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>> ValidateAndGetVinDataAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateAndGetVinDataAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The response is a QuoteResponse wrapped in ApiResponse, so transport status and
            /// quote-level results are checked separately.
            /// </summary>
            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>> ValidateQuoteContextAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateQuoteContextAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Unlike most methods here, this one returns QuoteResponse directly, without
            /// ApiResponse. Refit then throws ApiException on a non-success status instead of
            /// returning it, so callers need exception handling rather than a status check.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>> OrchestrateAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration> request)
            {
                var arguments = new object[] { request};
                // The cast type must match the interface return type exactly. Wrapping it in
                // ApiResponse on the interface alone makes this cast throw InvalidCastException at
                // call time.
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>>)requestBuilder.BuildRestResultFuncForMethod("OrchestrateAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> RemoveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("RemoveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) } )(Client, arguments));
            }

            public Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// This method throws on a non-success status because its return type is not
            /// ApiResponse-wrapped.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> SavePrimaryDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)requestBuilder.BuildRestResultFuncForMethod("SavePrimaryDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) } )(Client, arguments));
            }

            /// <summary>
            /// This differs from SavePrimaryDriverAsync only in the method name used for the
            /// lookup. Both share the same Type array, so the name string is the only thing that
            /// separates their routes.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> SaveDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)requestBuilder.BuildRestResultFuncForMethod("SaveDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) } )(Client, arguments));
            }

            /// <summary>
            /// This method throws ApiException on a non-success status, as OrchestrateAsync and the
            /// driver saves do, because its return type is not ApiResponse-wrapped.
            /// </summary>
            public Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> SaveVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request)
            {
                var arguments = new object[] { request};
                return ((Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)requestBuilder.BuildRestResultFuncForMethod("SaveVehicleAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) } )(Client, arguments));
            }
        }
    }
}
#pragma warning restore
