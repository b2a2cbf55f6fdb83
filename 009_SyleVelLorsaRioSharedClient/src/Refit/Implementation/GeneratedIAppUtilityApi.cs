/*
 * Implements the app-utility API interface as a Refit proxy. Each method puts its parameters into
 * an object array, asks the request builder for the delegate that matches the method name and
 * parameter types, runs it with the shared HttpClient and casts the result to the declared task
 * type. The HTTP verb, route and serialization come from the interface attributes, not from this
 * class. The only state is the client and builder captured at construction, and every call shares
 * them.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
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
        /// <summary>
        /// The class has no access modifier, so it is private to the containing static class, and
        /// callers reach it only through the interface it implements.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsIAppUtilityApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IAppUtilityApi
        {
            /// <summary>
            /// Every request from this proxy goes through this HttpClient, so its base address,
            /// headers and handlers apply to all calls.
            /// </summary>
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<AppVersionResponse>> GetAppVersion(AppVersionRequest request)
            {
                var arguments = new object[] { request };
                // The name string and the Type array together identify the interface method. If
                // either drifts from the interface declaration, the lookup fails when the call
                // runs, not at compile time.
                return (Task<ApiResponse<AppVersionResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAppVersion", new Type[] { typeof(AppVersionRequest) })(Client, arguments);
            }

            public Task<ApiResponse<AppVersionResponse>> GetAppVersionById(int appVersionId)
            {
                var arguments = new object[] { appVersionId };
                // The int is boxed into the array. typeof(int) must match the interface parameter
                // exactly, and a nullable int would not match.
                return (Task<ApiResponse<AppVersionResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAppVersionById", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<AppStateRolloutsResponse>> GetAppStateRolloutDetails(string appName)
            {
                var arguments = new object[] { appName };
                return (Task<ApiResponse<AppStateRolloutsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAppStateRolloutDetails", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<AppFeatureResponse>> IsFeatureEnabled(string appName, string feature)
            {
                var arguments = new object[] { appName, feature };
                // Both values are strings. Swapping them in the array would still find the method
                // but would send appName and feature to each other's slots.
                return (Task<ApiResponse<AppFeatureResponse>>)requestBuilder.BuildRestResultFuncForMethod("IsFeatureEnabled", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<AppNameFeatureResponse>> GetAppFeatures(string appName)
            {
                var arguments = new object[] { appName };
                return (Task<ApiResponse<AppNameFeatureResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAppFeatures", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<HasValidRateManualResponse>> HasValidRateManual(string appName, string policyNumber)
            {
                var arguments = new object[] { appName, policyNumber };
                return (Task<ApiResponse<HasValidRateManualResponse>>)requestBuilder.BuildRestResultFuncForMethod("HasValidRateManual", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<AppStateRolloutsResponse>> GetAppNameByRateManual(int rateManual)
            {
                var arguments = new object[] { rateManual };
                return (Task<ApiResponse<AppStateRolloutsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAppNameByRateManual", new Type[] { typeof(int) })(Client, arguments);
            }
        }
    }
}
