/*
 * Implements the agent profile API contract through Refit's request builder. Each method boxes its
 * arguments into an object array and looks up the function for its name and parameter types. It
 * runs that function with the held HttpClient and casts the result to the declared task type. The
 * calls are independent, and none keeps state between calls.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContracts;
    using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIAgentProfileApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IAgentProfileApi
        {
            /// <summary>
            /// Every call sends through this client, so its configuration applies to all five
            /// calls.
            /// </summary>
            public HttpClient Client { get; } = client;

            /// <summary>
            /// The int is boxed into the argument array, and typeof(int) in the Type array must
            /// match the contract's parameter type for the lookup to succeed.
            /// </summary>
            public Task<ApiResponse<GetCompanyContactInfoResponse>> GetCompanyContactInfoAsync(int rateManual)
            {
                var arguments = new object[] { rateManual };
                return (Task<ApiResponse<GetCompanyContactInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyContactInfoAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            /// <summary>
            /// The lookup string is "GetCompanyName", with no Async suffix, and must match the
            /// contract method exactly.
            /// </summary>
            public Task<ApiResponse<GetCompanyInfoResponse>> GetCompanyName(int firmID)
            {
                var arguments = new object[] { firmID };
                return (Task<ApiResponse<GetCompanyInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyName", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<AgentProfileResponse>> LookUpVirtualAgentBasicInformation(int agentId)
            {
                var arguments = new object[] { agentId };
                return (Task<ApiResponse<AgentProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("LookUpVirtualAgentBasicInformation", new Type[] { typeof(int) })(Client, arguments);
            }

            /// <summary>
            /// The only call here that sends a request object rather than a single integer.
            /// </summary>
            public Task<ApiResponse<SavedAgentWidgetInfoResponse>> SaveAgentWidgetInfo(SaveAgentWidgetInfoRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<SavedAgentWidgetInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("SaveAgentWidgetInfo", new Type[] { typeof(SaveAgentWidgetInfoRequest) })(Client, arguments);
            }

            /// <summary>
            /// The cast target wraps a List, so the builder's task must produce that exact generic
            /// type or the cast throws.
            /// </summary>
            public Task<ApiResponse<List<GetAgentContractsResponse>>> GetAgentAllProdContractsAsync(int agentId)
            {
                var arguments = new object[] { agentId };
                return (Task<ApiResponse<List<GetAgentContractsResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetAgentAllProdContractsAsync", new Type[] { typeof(int) })(Client, arguments);
            }
        }
    }
}
