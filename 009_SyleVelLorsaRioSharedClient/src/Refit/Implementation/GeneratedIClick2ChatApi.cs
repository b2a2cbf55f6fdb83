/*
 * Implements the chat API interface as a Refit proxy. Each method forwards its single argument to
 * the delegate the request builder returns for the interface method of the same name, and runs it
 * on the shared HttpClient.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIClick2ChatApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IClick2ChatApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<ChatAvailabilityResponse>> GetAvailabilityAsync(ChatAvailabilityRequest request)
            {
                var arguments = new object[] { request };
                // A new delegate is requested from the builder on every call. Nothing in this
                // class caches it.
                return (Task<ApiResponse<ChatAvailabilityResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAvailabilityAsync", new Type[] { typeof(ChatAvailabilityRequest) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> EndChatSessionAsync(string chatToken)
            {
                var arguments = new object[] { chatToken };
                // The result is ApiResponse<bool>, so a failed call and a false answer are
                // separate outcomes that the caller must tell apart.
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("EndChatSessionAsync", new Type[] { typeof(string) })(Client, arguments);
            }
        }
    }
}
