/*
 * Implements the claims API interface as a Refit proxy. Each of its two methods forwards its
 * argument through the request builder and the HttpClient captured at construction, and returns an
 * ApiResponse that the caller must check for success.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIClaimsApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IClaimsApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<GetClaimsByPolicyNumberResponse>> GetClaimsAsync(string policyNumber)
            {
                // The policy number is passed as a plain string. How a null or empty value reaches
                // the wire is decided by Refit and the interface attributes.
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<GetClaimsByPolicyNumberResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetClaimsAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<GetFNOLResponse>> GetClaimsUrlAsync(GetFNOLRequest request)
            {
                var arguments = new object[] { request };
                // The lookup uses typeof(GetFNOLRequest). Changing the interface parameter type
                // without changing this array breaks the call at runtime.
                return (Task<ApiResponse<GetFNOLResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetClaimsUrlAsync", new Type[] { typeof(GetFNOLRequest) })(Client, arguments);
            }
        }
    }
}
