namespace Refit.Implementation {
    internal static partial class Generated {
        private partial class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi : SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi {
            /// <summary>
            /// This class implements IQuoteApi by forwarding every call to Refit's request builder.
            /// Each method passes two things that must match the interface declaration exactly: the
            /// method name string and the ordered parameter Type array. The builder uses them to
            /// find the attributed interface method. If either drifts from the declaration, for
            /// example after renaming a method or changing a generic argument, the lookup fails at
            /// runtime rather than at compile time.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>> ValidateVehicleAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request) {
                // The arguments array must list the values in the same order as the Type array,
                // because Refit binds them by position.
                var arguments = new object[] { request };
                // The bare Task<QuoteResponse<...>> return means Refit deserializes the body
                // directly, so a non-success status surfaces as an exception. The
                // ApiResponse-returning methods below expose the status instead.
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>)requestBuilder.BuildRestResultFuncForMethod("ValidateVehicleAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>) } )(Client, arguments));
            }

            /// <summary>
            /// The Type array has to repeat the full closed generic, including both IList members
            /// of the Tuple. A typeof for a different closed generic would not resolve to this
            /// method.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>> PopulateAndSetDefaultsUWQuestionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>> request) {
                var arguments = new object[] { request };
                // This method returns ApiResponse<...>, so callers get the status code and
                // headers, and must check success themselves before reading Content.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>>>>)requestBuilder.BuildRestResultFuncForMethod("PopulateAndSetDefaultsUWQuestionsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Tuple<global::System.Collections.Generic.IList<global::SyleVel.Standard.Models.Api.ModelDefaults.DefaultedProperty>, global::System.Collections.Generic.IList<string>>>) } )(Client, arguments));
            }

            /// <summary>
            /// The two values are bound by position: context first, then pageName. Swapping the
            /// Type entries would break the lookup even though both arguments are reference types.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>> CreateUWDisplayAndApplyConairOverridesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, string pageName) {
                var arguments = new object[] { context, pageName };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.IList<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>>>)requestBuilder.BuildRestResultFuncForMethod("CreateUWDisplayAndApplyConairOverridesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// The request is typed as List&lt;UWQuestionDisplay&gt;, while the display call
            /// returns IList. The Type array below must name List so it matches this signature.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveUWQuestionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>> request, string pageName) {
                var arguments = new object[] { request, pageName };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveUWQuestionsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting.UWQuestionDisplay>>), typeof(string) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>> GetRateAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetRateAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.QuoteBillingDataRequest>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>> ProcessBindAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindResponse>>)requestBuilder.BuildRestResultFuncForMethod("ProcessBindAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.ProcessBindRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// draftDay is boxed into the object array. Its typeof(int) entry must stay int for the
            /// method lookup to succeed.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>> GetDraftDatesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, int draftDay) {
                var arguments = new object[] { context, draftDay };
                return ((System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate.GetAutoPayDraftResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetDraftDatesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(int) } )(Client, arguments));
            }

            /// <summary>
            /// Like ValidateVehicleAsync, this returns the deserialized model directly rather than
            /// an ApiResponse, so HTTP failures arrive as exceptions.
            /// </summary>
            public System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse> GetEsigStatusNotificationWithUrlAsync(SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>)requestBuilder.BuildRestResultFuncForMethod("GetEsigStatusNotificationWithUrlAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest) } )(Client, arguments));
            }

            /// <summary>
            /// The return is ValueResponse&lt;...&gt; without an ApiResponse wrapper, so there is
            /// no access to status or headers here.
            /// </summary>
            public System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>> GetPaymentGatewayURL(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response.GetPaymentGatewayURLResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPaymentGatewayURL", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.GetPaymentGatewayURLRequest) } )(Client, arguments));
            }

            /// <summary>
            /// The parameter type is IDictionary, but the returned value holds a concrete
            /// Dictionary. Only the parameter type takes part in the method lookup.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>> GetQuoteCoveragesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.VehicleCoverageData>>>>>)requestBuilder.BuildRestResultFuncForMethod("GetQuoteCoveragesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.IDictionary<string, global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.CoverageDisplayCompositionData>>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveLiabilityCoveragesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveLiabilityCoveragesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveCoveragesRequest>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveVehicleCoveragesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveVehicleCoveragesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.SaveVehicleCoverageData>>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>> GetValidCoverageLimitsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetValidCoverageLimitsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.GetValidCoverageLimitsRequest>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> EvaluateCoverageRulesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("EvaluateCoverageRulesAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveEnhancedFeaturesAndProducts(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveEnhancedFeaturesAndProducts", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>>>> GetEnhancedFeaturesAndProducts(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext quoteContext) {
                var arguments = new object[] { quoteContext };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.AdditionalCoverage>>>>>)requestBuilder.BuildRestResultFuncForMethod("GetEnhancedFeaturesAndProducts", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// IApiResponse carries no deserialized body, so callers can inspect only the status
            /// and headers of this call.
            /// </summary>
            public System.Threading.Tasks.Task<IApiResponse> ReleaseScheduledJobs(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext quoteContext) {
                var arguments = new object[] { quoteContext };
                return ((System.Threading.Tasks.Task<IApiResponse>)requestBuilder.BuildRestResultFuncForMethod("ReleaseScheduledJobs", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// Both parameters are strings, so their order in the arguments array cannot be checked
            /// by type. licenseState must come before licenseNumber.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string[]>>> ValidateLicenseAsync(string licenseState, string licenseNumber) {
                var arguments = new object[] { licenseState, licenseNumber };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string[]>>>)requestBuilder.BuildRestResultFuncForMethod("ValidateLicenseAsync", new System.Type[] { typeof(string), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// Unlike the neighbouring methods, the result is ApiResponse&lt;bool&gt; with no
            /// ValueResponse wrapper.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<bool>> SaveSnapshotAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.UISnapshotData> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("SaveSnapshotAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.UISnapshotData>) } )(Client, arguments));
            }

            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>> SaveQuoteAdditionalInfoAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.SaveQuoteAdditionalInfoRequest> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>>)requestBuilder.BuildRestResultFuncForMethod("SaveQuoteAdditionalInfoAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.SaveQuoteAdditionalInfoRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// The payload is a Tuple&lt;bool, bool&gt;. Its two flags are positional, and their
            /// meaning is defined by the server.
            /// </summary>
            public System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Tuple<bool, bool>>>> IsFraudCheck(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.FraudCheckDataRequest> request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Tuple<bool, bool>>>>)requestBuilder.BuildRestResultFuncForMethod("IsFraudCheck", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.FraudCheckDataRequest>) } )(Client, arguments));
            }

            /// <summary>
            /// From here on the members are explicit interface implementations. They can be called
            /// only through an IQuoteApi reference, not on the concrete class. The name string
            /// passed to the builder is still the bare method name.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPriorLiabilityLimits(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>>)requestBuilder.BuildRestResultFuncForMethod("GetPriorLiabilityLimits", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAvailableMoneySaversAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetAvailableMoneySaversAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAllAvailableDiscountsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.List<global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllAvailableDiscountsAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// The request context comes first and the discount identifier second, matching the
            /// Type array order.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetIsDiscountAvailableAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string discountID) {
                var arguments = new object[] { request, discountID };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("GetIsDiscountAvailableAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } )(Client, arguments));
            }

            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetChatAvailabilityAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request) {
                var arguments = new object[] { request };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetChatAvailabilityAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } )(Client, arguments));
            }

            /// <summary>
            /// All four parameters are strings. The order theme, product, state, planCode in the
            /// arguments array is the only thing binding each value to its parameter.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetThemeAsync(string theme, string product, string state, string planCode) {
                var arguments = new object[] { theme, product, state, planCode };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetThemeAsync", new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// These are four positional strings as well. Note that this order differs from
            /// GetThemeAsync: department, planCode, mediaCode, theme.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme) {
                var arguments = new object[] { department, planCode, mediaCode, theme };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetContactPhoneNumberAsync", new System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// The context comes first and department second. This is unlike
            /// GetContactPhoneNumberAsync, which takes department as its first string.
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetFraudPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string department) {
                var arguments = new object[] { request, department };
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetFraudPhoneNumberAsync", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } )(Client, arguments));
            }

            /// <summary>
            /// The request wraps a string array. The Type array spells it as System.String[], which
            /// is the same type as string[].
            /// </summary>
            System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, object>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetQuoteData(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]> request) {
                var arguments = new object[] { request };
                // The result values are typed as object, so callers must convert each entry
                // themselves after deserialization.
                return ((System.Threading.Tasks.Task<ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string , object>>>>)requestBuilder.BuildRestResultFuncForMethod("GetQuoteData", new System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.String[]>) } )(Client, arguments));
            }
        }
    }
}
