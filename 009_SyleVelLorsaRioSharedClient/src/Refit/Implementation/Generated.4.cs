#pragma warning disable
namespace Refit.Implementation {
    partial class Generated
    {
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteApi : SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi
        {
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetLoadQuoteDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // The order of this array must match the parameter order of
                // IQuoteApi.GetLoadQuoteDataAsync. Refit binds each element to a parameter by its
                // position, so reordering it would send values to the wrong parts of the request.
                var arguments = new object[] { request };
                // Refit finds the request description by method name plus the exact parameter type
                // list in the Type array. If the interface signature changes, this array must
                // change with it, or the lookup will not find the method. The returned delegate is
                // cast to Func<HttpClient, object[], object> and then to the declared Task type,
                // so the interface's return type has to match what Refit builds for it.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataResponse>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetLoadQuoteDataAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.QuoteHasRatingDateAdjustmentAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest> request)
            {
                // This takes the same request type as GetLoadQuoteDataAsync. The method name
                // passed below is the only thing that tells the two apart when the builder looks
                // up the method.
                var arguments = new object[] { request };
                // The result is wrapped in ApiResponse, so a non-success status comes back as data
                // the caller must check. It is not raised as an exception.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.QuoteHasRatingDateAdjustmentAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData.GetQuoteDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveQuoteMarketingInfoDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>> request)
            {
                // The list of marketing data points is carried inside the QuoteRequest wrapper as
                // one element. An empty list is still sent as a request.
                var arguments = new object[] { request };
                // The Type array spells out the closed generic List type. A mismatch in the
                // generic argument would stop Refit from finding this method.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SaveQuoteMarketingInfoDataAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<global::System.Collections.Generic.List<SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData.QuoteMarketingDataPoints>>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetGeneralAvailabilityOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName pageName, SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName fieldName, SyleVel.LorsaRio.Models.Enums.HeaderMode headerMode)
            {
                // This packs four arguments in declaration order: request, pageName, fieldName,
                // headerMode. The enum values are boxed when placed in the object array. How they
                // reach the wire, as path, query or header, depends on attributes on the
                // interface.
                var arguments = new object[] { request, pageName, fieldName, headerMode };
                // There is one Type entry per parameter, in the same order as the arguments. Both
                // enums are nested in LookupService and are referred to by their full names, so a
                // same-named enum elsewhere will not match.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetGeneralAvailabilityOptionsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.PageName), typeof(SyleVel.LorsaRio.Shared.Client.Features.Lookup.LookupService.FieldName), typeof(SyleVel.LorsaRio.Models.Enums.HeaderMode) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPrimaryUseOptionsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request, string vehicleCategory)
            {
                // vehicleCategory is a string and may be null. Whether a null is left out of the
                // request or rejected is decided by Refit and the interface attributes, not here.
                var arguments = new object[] { request, vehicleCategory };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetPrimaryUseOptionsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(string) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteDriver(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver> request, int driverId)
            {
                // The int driverId is boxed into the argument array alongside the request.
                var arguments = new object[] { request, driverId };
                // Unlike most methods here, this returns QuoteResponse<QuoteDriver> directly and
                // not wrapped in ApiResponse. With Refit, that means a non-success status raises
                // an ApiException, so callers must handle the exception rather than check a
                // status.
                return (global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteDriver), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteDriver>), typeof(int) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteVehicle(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle> request, int vehicleId)
            {
                // vehicleId is boxed the same way as driverId in DeleteDriver.
                var arguments = new object[] { request, vehicleId };
                // Like DeleteDriver, this returns the body type directly, so failure statuses
                // arrive as exceptions and not as an ApiResponse.
                return (global::System.Threading.Tasks.Task<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.DeleteVehicle), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteVehicle>), typeof(int) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAnnualUsageAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // This passes only the quote context and returns the options as key/value string
                // pairs.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetAnnualUsageAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVTypesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // The response element type comes from the SyleVel.Standard model namespace, not
                // the LorsaRio one. A change on either side must keep the deserialized shape
                // compatible.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Api.VehicleData.RVCombinedClassificationApiResponse>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVTypesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleYearsAsync()
            {
                // The argument array is empty because the method takes no parameters. It must stay
                // in step with the empty Type array below for the lookup to match a parameterless
                // method.
                var arguments = new object[] {  };
                // The empty Type array selects the parameterless overload. Adding a parameter to
                // the interface method requires adding it here too.
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleYearsAsync), new global::System.Type[] {  } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleMakesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // The makes, models, RV slides, body styles and Nada lookups all share the
                // GetVehicleDataRequest wrapper. Only the method name decides which endpoint is
                // called.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.MakeDisplayData>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleMakesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleModelsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // This uses the same request type as GetVehicleMakesAsync but returns key/value
                // string pairs and not MakeDisplayData.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleModelsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVVehicleSlidesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // This returns a list of ints, not display pairs.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRVVehicleSlidesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleBodyStylesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // Body styles come back as key/value string pairs, like the models.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleBodyStylesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetNadaDataAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest> request)
            {
                // The single value is wrapped in ValueResponse and then in ApiResponse, so callers
                // unwrap both layers.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.Standard.Models.Container.VendorData.VehicleData.NadaData>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetNadaDataAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRequest<SyleVel.LorsaRio.Models.BusinessEntity.Quote.GetVehicleDataRequest>) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, SyleVel.Standard.Models.Common.Address>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateAddressAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext request)
            {
                // The result is a Tuple<bool, Address> inside ValueResponse. The two parts must be
                // read together, and their meaning is set by the server.
                var arguments = new object[] { request };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Tuple<bool, SyleVel.Standard.Models.Common.Address>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ValidateAddressAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProofCodesAsync(int policyID)
            {
                // This is the only method here keyed by a bare int policyID and not by a quote
                // context or request. The int is boxed into the array.
                var arguments = new object[] { policyID };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<SyleVel.Standard.Models.Container.Underwriting.ProofCodeToDo>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProofCodesAsync), new global::System.Type[] { typeof(int) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetCountyListAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The parameter is named context, not request, but it is bound by position only,
                // so the name does not affect the call.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<string>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetCountyListAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetStateList(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Unlike its neighbours, this has no Async suffix, yet it still returns a Task.
                // The nameof below must use this exact name.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<global::System.Collections.Generic.KeyValuePair<string, string>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetStateList), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProhibitedRisksAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The result is a dictionary of string keys to string lists inside ValueResponse.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetProhibitedRisksAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRequiredSignorsAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The signors are returned as a list of ints.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetRequiredSignorsAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleCategoryAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // Despite the singular name, this returns a list of ints.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ListResponse<int>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetVehicleCategoryAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.IsInstallmentAvailableAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The bool answer is inside ValueResponse, which is inside ApiResponse. A failed
                // call and a false answer are different outcomes, and callers need to tell them
                // apart.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.IsInstallmentAvailableAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SetPaymentMethodDefaultAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // This returns a ValueResponse<bool> built only from the quote context.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.SetPaymentMethodDefaultAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.EvaluateBusinessRulesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, SyleVel.Standard.Models.Enums.PageName pageName)
            {
                // pageName here is the SyleVel.Standard.Models.Enums.PageName type, not the
                // LookupService.PageName used by GetGeneralAvailabilityOptionsAsync. The Type
                // array below must name the Standard one.
                var arguments = new object[] { context, pageName };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRulesResponse>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.EvaluateBusinessRulesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.Standard.Models.Enums.PageName) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ExecuteApplicationRulesAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context, SyleVel.Standard.Models.Enums.PageName pageName)
            {
                // This takes the same argument shape as EvaluateBusinessRulesAsync but is a
                // separate method, returning QuoteRefer and not QuoteRulesResponse.
                var arguments = new object[] { context, pageName };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteRefer>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.ExecuteApplicationRulesAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext), typeof(SyleVel.Standard.Models.Enums.PageName) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.RemoveRulesBeforeBind(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // This has no Async suffix, and nameof must use that exact name.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.RemoveRulesBeforeBind), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetConsumerReportMessageAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The message comes back as a string wrapped in ValueResponse.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<string>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.GetConsumerReportMessageAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
            
            /// <inheritdoc />
            global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrderCreditAsync(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext context)
            {
                // The bool result is wrapped like the others. Any retry policy comes from the
                // HttpClient passed in as Client, not from this method.
                var arguments = new object[] { context };
                return (global::System.Threading.Tasks.Task<Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.ValueResponse<bool>>>)((global::System.Func<System.Net.Http.HttpClient,object[],object>)requestBuilder.BuildRestResultFuncForMethod(nameof(SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteApi.OrderCreditAsync), new global::System.Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext) } ))(Client, arguments);
            }
        }
    }
}
#pragma warning restore
