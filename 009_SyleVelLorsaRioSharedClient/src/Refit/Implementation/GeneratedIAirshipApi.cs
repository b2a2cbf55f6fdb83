/*
 * Implements the push-notification opt-in and opt-out contract through Refit's request builder.
 * Both calls take the same request type and return the same response type, so only the method name
 * string passed to the builder selects which endpoint runs.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIAirshipApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IAirshipApi
        {
            public HttpClient Client { get; } = client;

            /// <summary>
            /// Swapping the name strings between these two methods would compile but send opt-in as
            /// opt-out.
            /// </summary>
            public Task<ApiResponse<OptInOptOutPushResponse>> OptInPushNotificationsAsync(OptInOptOutPushRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<OptInOptOutPushResponse>>)requestBuilder.BuildRestResultFuncForMethod("OptInPushNotificationsAsync", new Type[] { typeof(OptInOptOutPushRequest) })(Client, arguments);
            }

            public Task<ApiResponse<OptInOptOutPushResponse>> OptOutPushNotificationsAsync(OptInOptOutPushRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<OptInOptOutPushResponse>>)requestBuilder.BuildRestResultFuncForMethod("OptOutPushNotificationsAsync", new Type[] { typeof(OptInOptOutPushRequest) })(Client, arguments);
            }
        }
    }
}
