#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading.Tasks;

    static partial class Generated
    {

        #region Interface: SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIProfileApi : SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi
        {
            
            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> UpdateOutBoundOptOutAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest request)
            {
                // The arguments must be listed in the same order as the Type array and the
                // interface parameters, because they are matched to the method's parameters by
                // position.
                var arguments = new object[] { request };
                // The method name and the Type array together pick out one interface method.
                // Renaming the method or changing its parameter list without updating both here
                // causes the lookup to fail at run time, not at build time.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateOutBoundOptOutAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<bool>> GetAllowAutomatedCalloutsAsync(int agentId)
            {
                // The int is boxed into the object array. The Type array below must say
                // typeof(int), not typeof(long) or typeof(int?), or the method lookup will not
                // match.
                var arguments = new object[] { agentId };
                // The cast to Task<ApiResponse<bool>> has to match the return type declared on the
                // interface exactly. A mismatch only shows up as an InvalidCastException when the
                // method is called.
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("GetAllowAutomatedCalloutsAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>> GetTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>> SaveTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>>)requestBuilder.BuildRestResultFuncForMethod("SaveTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.LoadPhoneNumbersResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.GetPhoneNumbersAsync(int policyId)
            {
                // The policy id is passed as a boxed int. How it ends up in the request, as a path
                // or a query value, depends on the interface attributes.
                var arguments = new object[] { policyId };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.LoadPhoneNumbersResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPhoneNumbersAsync", new Type[] { typeof(int) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdatePhoneNumbersAsync(SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdatePhoneNumbersAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateDriverPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverPhoneNumberRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateDriverPhoneNumberAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverPhoneNumberRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.RemoveDriverPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverPhoneNumberRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveDriverPhoneNumberAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverPhoneNumberRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateDriverEmailAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverEmailRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateDriverEmailAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverEmailRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.RemoveDriverEmailAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverEmailRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveDriverEmailAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverEmailRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateMarketingOptOutAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateMarketingOptInOutRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateMarketingOptOutAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateMarketingOptInOutRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateOutBoundOptOutAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest request)
            {
                // This method body is the same as the public UpdateOutBoundOptOutAsync above.
                // Calls made through an IProfileApi reference reach this explicit implementation,
                // so any change has to be made in both places.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateOutBoundOptOutAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<bool>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.GetAllowAutomatedCalloutsAsync(int agentId)
            {
                // This is the same as the public GetAllowAutomatedCalloutsAsync. Callers that hold
                // the interface type run this version.
                var arguments = new object[] { agentId };
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("GetAllowAutomatedCalloutsAsync", new Type[] { typeof(int) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.GetTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest request)
            {
                // This is the same as the public GetTextCampaignPreferenceAsync. Callers that hold
                // the interface type run this version.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.SaveTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest request)
            {
                // This is the same as the public SaveTextCampaignPreferenceAsync. Callers that
                // hold the interface type run this version.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>>)requestBuilder.BuildRestResultFuncForMethod("SaveTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest) })(Client, arguments);
            }
        }
        #endregion

        #region Interface: SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi
        /// <inheritdoc />
        [SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [ExcludeFromCodeCoverage]
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi : SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi
        {
        
            private readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Both dependencies are stored without a null check, so a null client or builder only
            /// fails later, when the first call tries to use it.
            /// </summary>
            public SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Every call made through this proxy is sent with this HttpClient, so its base
                // address, default headers and handlers apply to every quote request.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>> GetPriorLiabilityLimits(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages.PriorLiabilityLimits>>>)requestBuilder.BuildRestResultFuncForMethod("GetPriorLiabilityLimits", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>> GetAvailableMoneySaversAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Discount.MoneySaverOptionsApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetAvailableMoneySaversAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>> GetAllAvailableDiscountsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteAvailableDiscount>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllAvailableDiscountsAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> GetIsDiscountAvailableAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string discountID)
            {
                // The QuoteContext comes first and discountID second. This order is fixed by the
                // Type array on the next line.
                var arguments = new object[] { request, discountID };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("GetIsDiscountAvailableAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetChatAvailabilityAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetChatAvailabilityAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>> GetThemeAsync(string theme, string product, string state, string planCode)
            {
                // All four parameters are strings, so the method lookup cannot catch them being
                // swapped. The order theme, product, state, planCode must match the interface
                // parameters exactly.
                var arguments = new object[] { theme, product, state, planCode };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Api.Partner.GetThemeApiResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetThemeAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetContactPhoneNumberAsync(string department, string planCode, string mediaCode, string theme)
            {
                // These are four strings in the order department, planCode, mediaCode, theme. Note
                // that theme is last here but first in GetThemeAsync, so a swap would go unnoticed
                // by the method lookup.
                var arguments = new object[] { department, planCode, mediaCode, theme };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetContactPhoneNumberAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> GetFraudPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string department)
            {
                // The department string comes after the QuoteContext. Swapping the two changes the
                // Type array, and the lookup would then fail.
                var arguments = new object[] { request, department };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetFraudPhoneNumberAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Collections.Generic.Dictionary<string, object>>>> GetQuoteData(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]> request)
            {
                var arguments = new object[] { request };
                // The closed generic QuoteRequest<string[]> in the Type array has to match the
                // interface parameter exactly. For example, a QuoteRequest<List<string>> parameter
                // would not be found.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<System.Collections.Generic.Dictionary<string, object>>>>)requestBuilder.BuildRestResultFuncForMethod("GetQuoteData", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<string[]>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>> GetLoadQuoteDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                var arguments = new object[] { request };
                // This method returns QuoteResponse<...> wrapped in ApiResponse rather than
                // ValueResponse. The cast has to follow whichever wrapper the interface declares.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetLoadQuoteDataAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> QuoteHasRatingDateAdjustmentAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // This takes the same request type as GetLoadQuoteDataAsync but expects a
                // ValueResponse<bool>. The two lookups differ only by method name.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("QuoteHasRatingDateAdjustmentAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SaveQuoteMarketingInfoDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>> request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)requestBuilder.BuildRestResultFuncForMethod("SaveQuoteMarketingInfoDataAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>> GetGeneralAvailabilityOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName pageName, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName fieldName, SyleVel.LorsaRio.Models.Enums.HeaderMode headerMode)
            {
                // The three enum values are boxed into the object array. Their Type entries must
                // name the nested LookupService enums and HeaderMode exactly as the interface
                // declares them.
                var arguments = new object[] { request, pageName, fieldName, headerMode };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetGeneralAvailabilityOptionsAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName), typeof(SyleVel.LorsaRio.Models.Enums.HeaderMode) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>> GetPrimaryUseOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string vehicleCategory)
            {
                var arguments = new object[] { request, vehicleCategory };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetPrimaryUseOptionsAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> DeleteDriver(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request, int driverId)
            {
                // The driverId is boxed and follows the request. The request body type is
                // QuoteRequest<QuoteDriver>, which must stay in step with the Type array.
                var arguments = new object[] { request, driverId };
                // This method returns a bare QuoteResponse instead of an ApiResponse. Refit
                // therefore throws ApiException on a non-success status rather than handing back a
                // response for the caller to inspect.
                return (Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)requestBuilder.BuildRestResultFuncForMethod("DeleteDriver", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>), typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> DeleteVehicle(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request, int vehicleId)
            {
                var arguments = new object[] { request, vehicleId };
                // Like DeleteDriver, this returns an unwrapped QuoteResponse, so a failed HTTP
                // status reaches the caller as an exception rather than as a result.
                return (Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)requestBuilder.BuildRestResultFuncForMethod("DeleteVehicle", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>), typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>> GetAnnualUsageAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // This takes a single QuoteContext. If parameters are added to the interface
                // method, this argument list and the Type array both need to grow with it.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<KeyValuePair<string, string>>>>)requestBuilder.BuildRestResultFuncForMethod("GetAnnualUsageAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) })(Client, arguments);
            }
        }
        #endregion
    }
}
#pragma warning restore
