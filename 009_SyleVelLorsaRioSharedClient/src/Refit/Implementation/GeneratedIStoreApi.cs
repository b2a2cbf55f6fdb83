/*
 * Implements the store API contract over Refit. GetStoresAsync sends with no arguments and
 * GetStoreInfoAsync with one request object; each gets its request function from the builder by
 * method name and parameter types and runs it on the shared client.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;
    using SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading.Tasks;
    using System;

    internal static partial class GeneratedSyleVel_LorsaRio_Shared_Client
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsIStoreApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IStoreApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<GetLocationsResponse>> GetStoresAsync()
            {
                var arguments = new object[] {  };
                // The empty argument and Type arrays mirror the parameterless contract method, and
                // the builder uses the name and types to find it.
                return (Task<ApiResponse<GetLocationsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetStoresAsync", new Type[] {  })(Client, arguments);
            }

            public Task<ApiResponse<GetLocationInfoResponse>> GetStoreInfoAsync(GetLocationInfoRequest request)
            {
                var arguments = new object[] { request };
                // The request object is the only argument, and the returned task is cast to the
                // contract's declared ApiResponse type.
                return (Task<ApiResponse<GetLocationInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetStoreInfoAsync", new Type[] { typeof(GetLocationInfoRequest) })(Client, arguments);
            }
        }
    }
}
