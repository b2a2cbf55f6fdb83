/*
 * Implements the document-generation API interface as a Refit proxy. Its one method sends a
 * DocumentRequest and hands back the raw HTTP response.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Shared.Client.Core.Models;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIGenerateDocumentApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IGenerateDocumentApi
        {
            public HttpClient Client { get; } = client;

            public Task<HttpResponseMessage> GenerateDocumentRequestAsync(DocumentRequest request)
            {
                var arguments = new object[] { request };
                // The declared result is the raw HttpResponseMessage. The caller reads the status
                // and content itself, owns the response, and should dispose it.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GenerateDocumentRequestAsync", new Type[] { typeof(DocumentRequest) })(Client, arguments);
            }
        }
    }
}
