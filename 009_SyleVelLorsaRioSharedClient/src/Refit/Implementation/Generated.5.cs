namespace Refit.Implementation
{
    #pragma warning disable
    
    internal static partial class Generated
    {
        private partial class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi
        {
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrderCurrentCarrierAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The array order must follow the interface parameter order, because Refit binds
                // each element to the parameter at the same position.
                var arguments = new object[] { context };
                // The request delegate is built again on every call. Nothing in this class caches
                // it, so any reuse depends on the request builder.
                var func = requestBuilder.BuildRestResultFuncForMethod("OrderCurrentCarrierAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // The method name string and the Type array must exactly match the
                // OrderCurrentCarrierAsync declaration on IQuoteApi, because the request builder
                // looks up the method's Refit attributes by name and parameter types. If either is
                // changed without the interface, the lookup fails at call time rather than at
                // compile time.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAppliedDiscounts(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAppliedDiscounts", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                // The cast must name the interface's declared return type. Wrapping the result in
                // ApiResponse means Refit reports non-success HTTP status codes on the response
                // object instead of throwing, so callers must check it themselves.
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<string>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SetPriorPolicyInfo(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SetPriorPolicyInfo", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteAdditionalData>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAdditionalInterestTypes(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                var arguments = new object[] { context };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAdditionalInterestTypes", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateAndGetVinDataAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateAndGetVinDataAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataRequest>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.VehicleVinDataResponse>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateQuoteContextAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateQuoteContextAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteLineOfBusiness>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrchestrateAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration> request)
            {
                // Unlike the ApiResponse-returning calls, an HTTP error here surfaces as an
                // exception from the awaited task, so callers need a try/catch rather than a
                // status check.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("OrchestrateAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>) });
                // This call returns a bare QuoteResponse, not an ApiResponse. Refit therefore
                // throws an ApiException when the server answers with a non-success status, unlike
                // the ApiResponse-wrapped calls in this class.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteOrchestration>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.RemoveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("RemoveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveAdditionalInterest(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveAdditionalInterest", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.LienholderInfoDataRequest>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SavePrimaryDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SavePrimaryDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) });
                // Like OrchestrateAsync, this call returns an unwrapped QuoteResponse, so HTTP
                // failures throw rather than come back as a status.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveDriverAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>) });
                // This call returns an unwrapped QuoteResponse, so HTTP failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveVehicleAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) });
                // This call returns an unwrapped QuoteResponse, so HTTP failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateVehicleAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) });
                // This call returns an unwrapped QuoteResponse, so HTTP failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.PopulateAndSetDefaultsUWQuestionsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>> request)
            {
                var arguments = new object[] { request };
                // The full generic type, a Tuple of two ILists inside QuoteRequest, is part of the
                // lookup key. Changing either list's element type on the interface also requires
                // changing it here.
                var func = requestBuilder.BuildRestResultFuncForMethod("PopulateAndSetDefaultsUWQuestionsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.CreateUWDisplayAndApplyConairOverridesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, string pageName)
            {
                // Both values go in one array in declaration order: context first, then pageName.
                // Swapping them would bind pageName to the context parameter's attribute.
                var arguments = new object[] { context, pageName };
                // The Type array lists two entries. Its length and order must match the interface
                // signature, or the method lookup fails.
                var func = requestBuilder.BuildRestResultFuncForMethod("CreateUWDisplayAndApplyConairOverridesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveUWQuestionsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>> request, string pageName)
            {
                // The request comes first and pageName second, matching the Type array below and
                // the interface declaration.
                var arguments = new object[] { request, pageName };
                // The concrete List type here must match the interface exactly.
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveUWQuestionsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>), typeof(string) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRateAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetRateAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest>) });
                // This call returns an unwrapped QuoteResponse, so HTTP failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ProcessBindAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ProcessBindAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest>) });
                // This call returns an unwrapped QuoteResponse, so HTTP failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetDraftDatesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, int draftDay)
            {
                // draftDay is boxed into the object array. It stays an int, and Refit formats it
                // according to how the interface attributes the parameter.
                var arguments = new object[] { context, draftDay };
                // typeof(int) must stay the non-nullable int used in the interface. Using int?
                // here would not match the declared method signature.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDraftDatesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(int) });
                // This call returns an unwrapped QuoteResponse, so HTTP failures throw.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetEsigStatusNotificationWithUrlAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetEsigStatusNotificationWithUrlAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest) });
                // This call returns the e-signature response directly, with no ApiResponse
                // wrapper, so an HTTP failure throws an ApiException.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPaymentGatewayURL(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentGatewayURL", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest) });
                // This call returns the payment gateway ValueResponse directly, with no
                // ApiResponse wrapper, so an HTTP failure throws instead of being returned.
                return (global::System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetQuoteCoveragesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>> request)
            {
                var arguments = new object[] { request };
                // The request carries an IDictionary while the response carries a concrete
                // Dictionary. The Type array must use the interface's IDictionary form, or the
                // lookup fails.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetQuoteCoveragesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveLiabilityCoveragesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveLiabilityCoveragesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveVehicleCoveragesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>> request)
            {
                var arguments = new object[] { request };
                // The concrete List type here must match the interface exactly, because a List and
                // an IList parameter produce different lookup keys.
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveVehicleCoveragesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetValidCoverageLimitsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest> request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetValidCoverageLimitsAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.EvaluateCoverageRulesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("EvaluateCoverageRulesAsync", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveEnhancedFeaturesAndProducts(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>> request)
            {
                var arguments = new object[] { request };
                // The concrete List type here must match the interface exactly.
                var func = requestBuilder.BuildRestResultFuncForMethod("SaveEnhancedFeaturesAndProducts", new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>) });
                return (global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)func(Client, arguments);
            }
        }
    }
}
#pragma warning restore
