/*
 * Implements the client-side API interfaces for ID cards, lookups, master data, NIS policies,
 * notifications, paperless enrollment and payments by handing every call to Refit's
 * IRequestBuilder. Each class keeps the HttpClient and request builder it was constructed with,
 * and holds no other state. Every method works the same way: it packs its parameters into an
 * object array in declaration order, asks the builder for the delegate bound to the interface
 * method with that name and those parameter types, runs the delegate with Client and the array,
 * and casts the returned object to the method's task type. No call order is required between
 * methods or classes.
 */
namespace Refit.Implementation
{
    using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
    using SyleVel.LorsaRio.Models.BusinessEntity;
    using SyleVel.LorsaRio.Models.BusinessEntity.Account;
    using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
    using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
    using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
    using SyleVel.LorsaRio.Models.BusinessEntity.Paperless;
    using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
    using SyleVel.LorsaRio.Shared;
    using SyleVel.LorsaRio.Shared.Client;
    using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
    using SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::Refit;

    internal static partial class GeneratedSyleVel_LorsaRio_Shared_Client
    {
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIIdCardApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IIdCardApi
        {
            /// <summary>
            /// Resolves each interface method to the delegate that builds and sends its HTTP
            /// request; set once in the constructor and read by every method below.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Passed to every request delegate, so base address, default headers and handlers all
            /// come from the client the caller constructed.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Stores both arguments as given, with no null check, so a null only shows up once a
            /// method runs.
            /// </summary>
            public SyleVelLorsaRioSharedClientCoreApiContractsIIdCardApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Explicit implementation, reachable only through an IIdCardApi reference. The string
            /// "EmailIdCardAsync" and the Type array together pick the interface method, so a
            /// rename or parameter type change on the interface must be repeated in both places
            /// here or the lookup no longer finds it.
            /// </summary>
            Task<ApiResponse<ProcessIDCardResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IIdCardApi.EmailIdCardAsync(EmailIdCardPrintRequest request)
            {
                var arguments = new object[] { request };
                // The delegate returns a plain object; the cast fails with InvalidCastException if
                // the interface's declared return type is not exactly this task type, and the
                // trailing ! only silences nullable analysis without adding any runtime check.
                return ((Task<ApiResponse<ProcessIDCardResponse>>)requestBuilder.BuildRestResultFuncForMethod("EmailIdCardAsync", new Type[] { typeof(EmailIdCardPrintRequest) })(Client, arguments)!);
            }

            Task<ApiResponse<ProcessIDCardResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IIdCardApi.MailIdCardAsync(MailIdCardPrintRequest request)
            {
                var arguments = new object[] { request };
                // Same shape as the email variant, but the name string selects the mail endpoint
                // and the request type differs.
                return ((Task<ApiResponse<ProcessIDCardResponse>>)requestBuilder.BuildRestResultFuncForMethod("MailIdCardAsync", new Type[] { typeof(MailIdCardPrintRequest) })(Client, arguments)!);
            }

            Task<ApiResponse<ProcessIDCardResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IIdCardApi.GenerateIdCardAsync(IDCardRequest request)
            {
                var arguments = new object[] { request };
                // The IDCardRequest type in the array must match the interface parameter exactly;
                // a derived type listed here would not match the declaration.
                return ((Task<ApiResponse<ProcessIDCardResponse>>)requestBuilder.BuildRestResultFuncForMethod("GenerateIdCardAsync", new Type[] { typeof(IDCardRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// typeof(string) is listed explicitly because the array holds the runtime value, and a
            /// null jobId carries no type of its own; the Type array, not the values, identifies
            /// the method.
            /// </summary>
            Task<ApiResponse<DownloadIDCardResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IIdCardApi.DownloadGeneratedIdCardAsync(string jobId)
            {
                var arguments = new object[] { jobId };
                return ((Task<ApiResponse<DownloadIDCardResponse>>)requestBuilder.BuildRestResultFuncForMethod("DownloadGeneratedIdCardAsync", new Type[] { typeof(string) })(Client, arguments)!);
            }
        
            /// <summary>
            /// Declared public rather than explicit, so it can be called on the class itself; it
            /// has no ! after the call, which changes only nullable warnings and not what runs.
            /// </summary>
            public Task<ApiResponse<ProcessIDCardResponse>> FaxIdCardAsync(FaxIdCardPrintRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ProcessIDCardResponse>>)requestBuilder.BuildRestResultFuncForMethod("FaxIdCardAsync", new Type[] { typeof(FaxIdCardPrintRequest) })(Client, arguments);
            }
        }

        /// <summary>
        /// These attributes keep the class out of coverage reports, let the debugger step over it,
        /// keep it from being trimmed away, and hide it from editor completion lists.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsILookupApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.ILookupApi
        {
            /// <summary>
            /// Copied from the primary constructor parameter; requestBuilder has no field of its
            /// own and is the captured constructor parameter that each method reads.
            /// </summary>
            public HttpClient Client { get; } = client;

            /// <summary>
            /// The public method and the explicit ILookupApi method below send the same request; a
            /// caller holding the class type reaches this one, and a caller holding the interface
            /// reaches the explicit one.
            /// </summary>
            public Task<ApiResponse<CommonLookupResponse>> GetCommonOptionsAsync(CommonLookupInfoRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<CommonLookupResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCommonOptionsAsync", new Type[] { typeof(CommonLookupInfoRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// Resolved by its own name string, so it maps to a separate interface method even
            /// though its parameter and return types match GetCommonOptionsAsync exactly.
            /// </summary>
            public Task<ApiResponse<CommonLookupResponse>> GetCommonOptionsAsyncTest(CommonLookupInfoRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<CommonLookupResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCommonOptionsAsyncTest", new Type[] { typeof(CommonLookupInfoRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// The single search string becomes arguments[0]; how it is placed in the request
            /// depends on the attributes on the interface method.
            /// </summary>
            public Task<ApiResponse<LienholderLookupResponse>> LienholderLookup(string search)
            {
                var arguments = new object[] { search };
                return ((Task<ApiResponse<LienholderLookupResponse>>)requestBuilder.BuildRestResultFuncForMethod("LienholderLookup", new Type[] { typeof(string) })(Client, arguments)!);
            }

            /// <summary>
            /// Must stay in step with the public GetCommonOptionsAsync above: both pass the same
            /// name and Type array, so changing only one makes the two call paths behave
            /// differently.
            /// </summary>
            Task<ApiResponse<CommonLookupResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.ILookupApi.GetCommonOptionsAsync(CommonLookupInfoRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<CommonLookupResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCommonOptionsAsync", new Type[] { typeof(CommonLookupInfoRequest) })(Client, arguments)!);
            }

            Task<ApiResponse<CommonLookupResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.ILookupApi.GetCommonOptionsAsyncTest(CommonLookupInfoRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<CommonLookupResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCommonOptionsAsyncTest", new Type[] { typeof(CommonLookupInfoRequest) })(Client, arguments)!);
            }

            Task<ApiResponse<LienholderLookupResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.ILookupApi.LienholderLookup(string search)
            {
                var arguments = new object[] { search };
                return ((Task<ApiResponse<LienholderLookupResponse>>)requestBuilder.BuildRestResultFuncForMethod("LienholderLookup", new Type[] { typeof(string) })(Client, arguments)!);
            }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsIMasterDataManagementAPI(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IMasterDataManagementAPI
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<PersonKeyResponse>> GetPersonKeyAsync(PersonKeyRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<PersonKeyResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPersonKeyAsync", new Type[] { typeof(PersonKeyRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// Explicit twin of the public GetPersonKeyAsync; both resolve the same interface
            /// method and return the same task type.
            /// </summary>
            Task<ApiResponse<PersonKeyResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IMasterDataManagementAPI.GetPersonKeyAsync(PersonKeyRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<PersonKeyResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPersonKeyAsync", new Type[] { typeof(PersonKeyRequest) })(Client, arguments)!);
            }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsINisApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.INisApi
        {
            public HttpClient Client { get; } = client;

            /// <summary>
            /// The cast must name the closed generic type
            /// ApiResponse&lt;ListResponse&lt;string&gt;&gt; exactly; a different element type in
            /// the interface would make this cast fail at runtime.
            /// </summary>
            public Task<ApiResponse<ListResponse<string>>> GetUserPoliciesAsync(string userId)
            {
                var arguments = new object[] { userId };
                return ((Task<ApiResponse<ListResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetUserPoliciesAsync", new Type[] { typeof(string) })(Client, arguments)!);
            }

            /// <summary>
            /// Associate and Remove both take one NisPolicy, so their Type arrays are identical and
            /// only the name string tells the builder which endpoint to call; swapping the strings
            /// would compile and send the wrong request.
            /// </summary>
            public Task<ApiResponse<GenericResponse>> AssociateUserPolicyAsync(NisPolicy request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<GenericResponse>>)requestBuilder.BuildRestResultFuncForMethod("AssociateUserPolicyAsync", new Type[] { typeof(NisPolicy) })(Client, arguments)!);
            }

            public Task<ApiResponse<GenericResponse>> RemoveUserPolicyAsync(NisPolicy request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<GenericResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveUserPolicyAsync", new Type[] { typeof(NisPolicy) })(Client, arguments)!);
            }

            Task<ApiResponse<ListResponse<string>>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.INisApi.GetUserPoliciesAsync(string userId)
            {
                var arguments = new object[] { userId };
                return ((Task<ApiResponse<ListResponse<string>>>)requestBuilder.BuildRestResultFuncForMethod("GetUserPoliciesAsync", new Type[] { typeof(string) })(Client, arguments)!);
            }

            Task<ApiResponse<GenericResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.INisApi.AssociateUserPolicyAsync(NisPolicy request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<GenericResponse>>)requestBuilder.BuildRestResultFuncForMethod("AssociateUserPolicyAsync", new Type[] { typeof(NisPolicy) })(Client, arguments)!);
            }

            Task<ApiResponse<GenericResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.INisApi.RemoveUserPolicyAsync(NisPolicy request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<GenericResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveUserPolicyAsync", new Type[] { typeof(NisPolicy) })(Client, arguments)!);
            }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsINotificationsApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.INotificationsApi
        {
            public HttpClient Client { get; } = client;

            /// <summary>
            /// Parameter order is significant: for policyId 42, popPage "A" and policyNumber "B",
            /// the array is {42 (boxed int), "A", "B"} and the Type array is int, string, string in
            /// the same order. Swapping the two strings in the array would still compile and
            /// resolve, but each value would fill the other parameter's slot.
            /// </summary>
            public Task<ApiResponse<NotificationsResponse>> GetNotificationsAsync(int policyId, string popPage, string policyNumber)
            {
                var arguments = new object[] { policyId, popPage, policyNumber };
                return ((Task<ApiResponse<NotificationsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationsAsync", new Type[] { typeof(int), typeof(string), typeof(string) })(Client, arguments)!);
            }

            /// <summary>
            /// Explicit twin of the method above; the argument array and Type array are repeated in
            /// the same order.
            /// </summary>
            Task<ApiResponse<NotificationsResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.INotificationsApi.GetNotificationsAsync(int policyId, string popPage, string policyNumber)
            {
                var arguments = new object[] { policyId, popPage, policyNumber };
                return ((Task<ApiResponse<NotificationsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationsAsync", new Type[] { typeof(int), typeof(string), typeof(string) })(Client, arguments)!);
            }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsIPaperlessApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IPaperlessApi
        {
            public HttpClient Client { get; } = client;

            /// <summary>
            /// Sends the paperless confirmation; the returned task completes with the wrapped
            /// ConfirmGoPaperlessResponse.
            /// </summary>
            public Task<ApiResponse<ConfirmGoPaperlessResponse>> ConfirmAsync(ConfirmGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<ConfirmGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("ConfirmAsync", new Type[] { typeof(ConfirmGoPaperlessRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// EnrollAsync and EnrollILifeAsync take the same request type, so the name string
            /// alone separates the two enrollment endpoints.
            /// </summary>
            public Task<ApiResponse<EnrollGoPaperlessResponse>> EnrollAsync(EnrollGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<EnrollGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("EnrollAsync", new Type[] { typeof(EnrollGoPaperlessRequest) })(Client, arguments)!);
            }

            public Task<ApiResponse<EnrollGoPaperlessResponse>> EnrollILifeAsync(EnrollGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<EnrollGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("EnrollILifeAsync", new Type[] { typeof(EnrollGoPaperlessRequest) })(Client, arguments)!);
            }

            Task<ApiResponse<ConfirmGoPaperlessResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IPaperlessApi.ConfirmAsync(ConfirmGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<ConfirmGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("ConfirmAsync", new Type[] { typeof(ConfirmGoPaperlessRequest) })(Client, arguments)!);
            }

            Task<ApiResponse<EnrollGoPaperlessResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IPaperlessApi.EnrollAsync(EnrollGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<EnrollGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("EnrollAsync", new Type[] { typeof(EnrollGoPaperlessRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// Explicit twin of EnrollILifeAsync; the name string must match the public one above
            /// exactly.
            /// </summary>
            Task<ApiResponse<EnrollGoPaperlessResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IPaperlessApi.EnrollILifeAsync(EnrollGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<EnrollGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("EnrollILifeAsync", new Type[] { typeof(EnrollGoPaperlessRequest) })(Client, arguments)!);
            }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIPaymentApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IPaymentApi
        {
            public HttpClient Client { get; } = client;

            /// <summary>
            /// The policy number is the only argument and goes into arguments[0]; the same pattern
            /// serves GetSavedPaymentMethodsAsync below.
            /// </summary>
            public Task<ApiResponse<PaymentDetailsResponse>> GetPaymentHistoryAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return ((Task<ApiResponse<PaymentDetailsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPaymentHistoryAsync", new Type[] { typeof(string) })(Client, arguments)!);
            }

            public Task<ApiResponse<LoadSavedPaymentsInfoResponse>> GetSavedPaymentMethodsAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return ((Task<ApiResponse<LoadSavedPaymentsInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetSavedPaymentMethodsAsync", new Type[] { typeof(string) })(Client, arguments)!);
            }

            /// <summary>
            /// typeof must name the request class exactly as it is declared,
            /// CanelCreditCardPaymentInfoRequest, since the Type array is matched against the
            /// interface parameter types.
            /// </summary>
            public Task<ApiResponse<CancelPaymentsResponse>> DeleteSavedCreditCardAsync(CanelCreditCardPaymentInfoRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<CancelPaymentsResponse>>)requestBuilder.BuildRestResultFuncForMethod("DeleteSavedCreditCardAsync", new Type[] { typeof(CanelCreditCardPaymentInfoRequest) })(Client, arguments)!);
            }

            /// <summary>
            /// Sister of the credit card delete; both return CancelPaymentsResponse, and the
            /// request type plus name string select the e-check endpoint.
            /// </summary>
            public Task<ApiResponse<CancelPaymentsResponse>> DeleteSavedECheckAsync(CancelECheckPaymentInfoRequest request)
            {
                var arguments = new object[] { request };
                return ((Task<ApiResponse<CancelPaymentsResponse>>)requestBuilder.BuildRestResultFuncForMethod("DeleteSavedECheckAsync", new Type[] { typeof(CancelECheckPaymentInfoRequest) })(Client, arguments)!);
            }
        
            /// <summary>
            /// From here on the methods have no ! after the call; the cast behaves the same, and
            /// only the nullable warnings differ.
            /// </summary>
            public Task<ApiResponse<ApplyPaymentResponse>> ApplyCreditCardPaymentAsync(ApplyCreditCardPaymentRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ApplyPaymentResponse>>)requestBuilder.BuildRestResultFuncForMethod("ApplyCreditCardPaymentAsync", new Type[] { typeof(ApplyCreditCardPaymentRequest) })(Client, arguments);
            }

            /// <summary>
            /// A separate request type carries the save-method variant, so the builder matches it
            /// by both name and ApplyCreditCardSavePaymentRequest.
            /// </summary>
            public Task<ApiResponse<ApplyPaymentResponse>> ApplyCreditCardPaymentAndSaveMethodAsync(ApplyCreditCardSavePaymentRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ApplyPaymentResponse>>)requestBuilder.BuildRestResultFuncForMethod("ApplyCreditCardPaymentAndSaveMethodAsync", new Type[] { typeof(ApplyCreditCardSavePaymentRequest) })(Client, arguments);
            }

            /// <summary>
            /// Reinstatement payments use their own request type and name; all three credit card
            /// apply methods share the ApplyPaymentResponse result type.
            /// </summary>
            public Task<ApiResponse<ApplyPaymentResponse>> ApplyCreditCardReinstatementPaymentAsync(ApplyReinstatementCreditCardPaymentRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ApplyPaymentResponse>>)requestBuilder.BuildRestResultFuncForMethod("ApplyCreditCardReinstatementPaymentAsync", new Type[] { typeof(ApplyReinstatementCreditCardPaymentRequest) })(Client, arguments);
            }

            /// <summary>
            /// The e-check apply, save and reinstatement methods mirror the three credit card
            /// methods above, with e-check request types.
            /// </summary>
            public Task<ApiResponse<ApplyPaymentResponse>> ApplyECheckPaymentAsync(ApplyECheckPaymentRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ApplyPaymentResponse>>)requestBuilder.BuildRestResultFuncForMethod("ApplyECheckPaymentAsync", new Type[] { typeof(ApplyECheckPaymentRequest) })(Client, arguments);
            }

            public Task<ApiResponse<ApplyPaymentResponse>> ApplyECheckPaymentAndSaveMethodAsync(ApplyECheckSavePaymentRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ApplyPaymentResponse>>)requestBuilder.BuildRestResultFuncForMethod("ApplyECheckPaymentAndSaveMethodAsync", new Type[] { typeof(ApplyECheckSavePaymentRequest) })(Client, arguments);
            }

            public Task<ApiResponse<ApplyPaymentResponse>> ApplyECheckReinstatementPaymentAsync(ApplyReinstatementECheckPaymentRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ApplyPaymentResponse>>)requestBuilder.BuildRestResultFuncForMethod("ApplyECheckReinstatementPaymentAsync", new Type[] { typeof(ApplyReinstatementECheckPaymentRequest) })(Client, arguments);
            }

            /// <summary>
            /// Both enroll and change go through this one call; the EnrollOrChangeAutoPayRequest
            /// contents determine which happens on the server side.
            /// </summary>
            public Task<ApiResponse<AutoPayResponse>> UpdateAutoPayAsync(EnrollOrChangeAutoPayRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<AutoPayResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateAutoPayAsync", new Type[] { typeof(EnrollOrChangeAutoPayRequest) })(Client, arguments);
            }

            /// <summary>
            /// Shares AutoPayResponse with UpdateAutoPayAsync, so callers can handle both results
            /// the same way.
            /// </summary>
            public Task<ApiResponse<AutoPayResponse>> RemoveAutoPayAsync(RemoveAutoPayRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<AutoPayResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveAutoPayAsync", new Type[] { typeof(RemoveAutoPayRequest) })(Client, arguments);
            }

            /// <summary>
            /// The name suggests a GET, but a request object is passed; how its fields map to the
            /// query or body depends on the interface method's attributes.
            /// </summary>
            public Task<ApiResponse<AutoPayScheduledInfoResponse>> GetPaymentScheduleAsync(AutoPayScheduledInfoRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<AutoPayScheduledInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPaymentScheduleAsync", new Type[] { typeof(AutoPayScheduledInfoRequest) })(Client, arguments);
            }

            /// <summary>
            /// Returns Task&lt;string&gt; instead of an ApiResponse wrapper, so with Refit the task
            /// yields the response body as a string. A non-success status surfaces as an exception
            /// from the awaited task rather than as a status on a response object.
            /// </summary>
            public Task<string> LookupBankNameAsync(string routingNumber)
            {
                var arguments = new object[] { routingNumber };
                return (Task<string>)requestBuilder.BuildRestResultFuncForMethod("LookupBankNameAsync", new Type[] { typeof(string) })(Client, arguments);
            }
        }
    }
}
