/*
 * Implements the policy-documents API interface as a Refit proxy. Each method boxes its parameters
 * into an object array, asks the request builder for the delegate that matches its name and
 * parameter types, and runs it on the shared HttpClient. Two methods list documents and two
 * download one of them. The download methods take the same request plus a library index string.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIDocumentsApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IDocumentsApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<GetPolicySummaryDocsResponse>> GetPolicySummaryDocumentsAsync(GetPolicySummaryDocsRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<GetPolicySummaryDocsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicySummaryDocumentsAsync", new Type[] { typeof(GetPolicySummaryDocsRequest) })(Client, arguments);
            }

            public Task<ApiResponse<GetPolicyRelatedInsertsDocsResponse>> GetPolicyContractsAsync(GetPolicySummaryDocsRequest request)
            {
                var arguments = new object[] { request };
                // This takes the same request type as GetPolicySummaryDocumentsAsync. Only the
                // method name string separates the two lookups, and therefore their routes.
                return (Task<ApiResponse<GetPolicyRelatedInsertsDocsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicyContractsAsync", new Type[] { typeof(GetPolicySummaryDocsRequest) })(Client, arguments);
            }

            public Task<ApiResponse<string>> DownloadPolicySummaryDocumentAsync(GetPolicySummaryDocsRequest request, string libraryIndex)
            {
                // The request comes first and libraryIndex second, matching the Type array and the
                // interface parameter order.
                var arguments = new object[] { request, libraryIndex };
                // The result is a string inside ApiResponse. The caller checks the status before
                // reading it.
                return (Task<ApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod("DownloadPolicySummaryDocumentAsync", new Type[] { typeof(GetPolicySummaryDocsRequest), typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<string>> DownloadPolicyContractAsync(GetPolicySummaryDocsRequest request, string libraryIndex)
            {
                var arguments = new object[] { request, libraryIndex };
                // This has the same shape as DownloadPolicySummaryDocumentAsync. A typo in this
                // name string would not be caught until the call runs.
                return (Task<ApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod("DownloadPolicyContractAsync", new Type[] { typeof(GetPolicySummaryDocsRequest), typeof(string) })(Client, arguments);
            }
        }
    }
}
