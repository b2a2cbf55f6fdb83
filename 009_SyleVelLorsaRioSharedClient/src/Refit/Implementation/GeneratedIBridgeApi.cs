/*
 * Implements the bridge API interface as a Refit proxy. Its one method packs the request into an
 * array, looks up the matching interface method by name and parameter type, and runs it on the
 * shared HttpClient.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIBridgeApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IBridgeApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<GetBridgeURLResponse>> GetSelfServiceUrl(GetBridgeURLRequest request)
            {
                var arguments = new object[] { request };
                // The result is wrapped in ApiResponse, so a non-success status comes back for the
                // caller to check rather than as an exception.
                return (Task<ApiResponse<GetBridgeURLResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetSelfServiceUrl", new Type[] { typeof(GetBridgeURLRequest) })(Client, arguments);
            }
        }
    }
}
