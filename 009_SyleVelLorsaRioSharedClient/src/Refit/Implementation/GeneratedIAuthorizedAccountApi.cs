/*
 * Implements the authorized-account API interface as a Refit proxy. Its one method forwards the
 * raw password through the request builder and the shared HttpClient.
 */
namespace Refit.Implementation
{
    using Refit;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIAuthorizedAccountApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IAuthorizedAccountApi
        {
            public HttpClient Client { get; } = client;

            public Task<string> EncryptPasswordAsync(string rawPassword)
            {
                var arguments = new object[] { rawPassword };
                // The result is a bare Task<string> rather than an ApiResponse. Refit therefore
                // raises an ApiException on a non-success status instead of returning the status.
                return (Task<string>)requestBuilder.BuildRestResultFuncForMethod("EncryptPasswordAsync", new Type[] { typeof(string) })(Client, arguments);
            }
        }
    }
}
