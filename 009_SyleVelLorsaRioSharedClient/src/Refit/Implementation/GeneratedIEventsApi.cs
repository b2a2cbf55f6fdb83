/*
 * Implements the events API interface as a Refit proxy. Its one method submits an
 * EventServiceRequest through the request builder and the shared HttpClient, and returns a
 * GenericResponse wrapped in ApiResponse.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.API.Rest.Events;
    using SyleVel.LorsaRio.Models.BusinessEntity;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIEventsApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEventsApi
        {
            /// <summary>
            /// This is set once from the constructor argument and is used for every call.
            /// </summary>
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<GenericResponse>> SubmitEventRequestAsync(EventServiceRequest request)
            {
                var arguments = new object[] { request };
                // Because the result is wrapped in ApiResponse, a non-success status is reported
                // on the returned object instead of being thrown.
                return (Task<ApiResponse<GenericResponse>>)requestBuilder.BuildRestResultFuncForMethod("SubmitEventRequestAsync", new Type[] { typeof(EventServiceRequest) })(Client, arguments);
            }
        }
    }
}
