/*
 * Implements the account API contract by handing every call to Refit's request builder. Each
 * method puts its arguments into an object array and asks requestBuilder for the function
 * registered under the method's name and parameter types. It invokes that function with the shared
 * HttpClient and casts the returned object to the declared task type. URLs, verbs and
 * serialization do not appear here; the builder takes them from the contract. The class holds no
 * state beyond the client and builder given to its primary constructor.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account;
    using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
    using SyleVel.LorsaRio.Models.BusinessEntity.Registration;
    using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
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
        /// These attributes keep the class out of coverage reports, out of debugger stepping and
        /// out of editor completion.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsIAccountApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IAccountApi
        {
            /// <summary>
            /// The same HttpClient the constructor received. Every request goes through it, so its
            /// base address, headers and handlers apply to every call.
            /// </summary>
            public HttpClient Client { get; } = client;

            /// <summary>
            /// The name string and Type array must match a contract method exactly; renaming one
            /// side alone breaks the lookup. The cast throws InvalidCastException if the builder's
            /// task type differs from the declared one.
            /// </summary>
            public Task<ApiResponse<LoginResponse>> LoginAsync(LoginRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<LoginResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoginAsync", new Type[] { typeof(LoginRequest) })(Client, arguments);
            }

            /// <summary>
            /// Shares LoginQuickPayRequest with LoginQuickDocsAsync; only the method name string
            /// tells the two requests apart.
            /// </summary>
            public Task<ApiResponse<LoginQuickPayResponse>> LoginQuickPayAsync(LoginQuickPayRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<LoginQuickPayResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoginQuickPayAsync", new Type[] { typeof(LoginQuickPayRequest) })(Client, arguments);
            }

            public Task<ApiResponse<DocLoginQuickPayResponse>> LoginQuickDocsAsync(LoginQuickPayRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<DocLoginQuickPayResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoginQuickDocsAsync", new Type[] { typeof(LoginQuickPayRequest) })(Client, arguments);
            }

            /// <summary>
            /// Three single sign-on calls take the same request model. Each needs its own name
            /// string to reach its own endpoint definition.
            /// </summary>
            public Task<ApiResponse<LoginResponse>> LoginSSOAsync(SingleSignOnRequestModel request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<LoginResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoginSSOAsync", new Type[] { typeof(SingleSignOnRequestModel) })(Client, arguments);
            }

            public Task<ApiResponse<LoginQuickPayResponse>> LoginSSOQuickPayAsync(SingleSignOnRequestModel request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<LoginQuickPayResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoginSSOQuickPayAsync", new Type[] { typeof(SingleSignOnRequestModel) })(Client, arguments);
            }

            public Task<ApiResponse<LoginResponse>> LoginAsInsuredAsync(SingleSignOnRequestModel request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<LoginResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoginAsInsuredAsync", new Type[] { typeof(SingleSignOnRequestModel) })(Client, arguments);
            }

            public Task<ApiResponse<GetBelmeToLoginResponse>> GetBelmeToLoginUrlAsync(LoginBelmeToRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<GetBelmeToLoginResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetBelmeToLoginUrlAsync", new Type[] { typeof(LoginBelmeToRequest) })(Client, arguments);
            }

            /// <summary>
            /// Returns a bare Task&lt;string&gt; rather than an ApiResponse. In Refit a failing
            /// status then surfaces as an ApiException instead of a response object.
            /// </summary>
            public Task<string> DecryptPasswordAsync(string encodedPassword)
            {
                var arguments = new object[] { encodedPassword };
                return (Task<string>)requestBuilder.BuildRestResultFuncForMethod("DecryptPasswordAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// Same request and response types as RegisterAsync below; the lookup is keyed by name.
            /// </summary>
            public Task<ApiResponse<RegistrationResponse>> ValidateRegistrationInfo(RegistrationRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<RegistrationResponse>>)requestBuilder.BuildRestResultFuncForMethod("ValidateRegistrationInfo", new Type[] { typeof(RegistrationRequest) })(Client, arguments);
            }

            public Task<ApiResponse<RegistrationResponse>> RegisterAsync(RegistrationRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<RegistrationResponse>>)requestBuilder.BuildRestResultFuncForMethod("RegisterAsync", new Type[] { typeof(RegistrationRequest) })(Client, arguments);
            }

            public Task<ApiResponse<ResetPasswordResponse>> ResetPasswordAsync(ResetPasswordRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ResetPasswordResponse>>)requestBuilder.BuildRestResultFuncForMethod("ResetPasswordAsync", new Type[] { typeof(ResetPasswordRequest) })(Client, arguments);
            }

            /// <summary>
            /// The bool is wrapped in ApiResponse, so callers can check the status before reading
            /// the value.
            /// </summary>
            public Task<ApiResponse<bool>> HasMultipleAccounts(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("HasMultipleAccounts", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<string>> GetAccountInfoAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod("GetAccountInfoAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<PolicyTypeResponse>> GetPolicyTypeAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<PolicyTypeResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicyTypeAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// Returns the same response type as GetPolicyTypeAsync but is looked up under its own
            /// name.
            /// </summary>
            public Task<ApiResponse<PolicyTypeResponse>> GetPolicyProductDetailsAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<PolicyTypeResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicyProductDetailsAsync", new Type[] { typeof(string) })(Client, arguments);
            }
        }
    }
}
