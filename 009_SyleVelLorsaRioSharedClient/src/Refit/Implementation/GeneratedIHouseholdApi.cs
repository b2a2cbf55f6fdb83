/*
 * Implements the household API interface as a Refit proxy. Every method takes the same path: it
 * puts its parameters into an object array in declaration order, asks the request builder for the
 * delegate keyed by the method name and parameter Type array, invokes it with the shared
 * HttpClient, and casts the result to the declared ApiResponse task. The methods cover policy
 * documents, paperless enrollment, contact updates, undeliverable-mail notices, welcome-letter
 * jobs and structures with a mortgagee bill. None of them keeps state between calls.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.Household.UpdateContactInfo;
    using SyleVel.LorsaRio.Models.BusinessEntity.Household;
    using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIHouseholdApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IHouseholdApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<GetPolicySummaryDocsResponse>> GetPolicySummaryDocumentsAsync(int FormType, GetPolicySummaryDocsRequest request)
            {
                // FormType comes before the request here, unlike the documents API method of the
                // same name. Both the array and the Type array must keep the int first.
                var arguments = new object[] { FormType, request };
                // The int is boxed into the array. typeof(int) in the lookup must stay
                // non-nullable to match the interface.
                return (Task<ApiResponse<GetPolicySummaryDocsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicySummaryDocumentsAsync", new Type[] { typeof(int), typeof(GetPolicySummaryDocsRequest) })(Client, arguments);
            }

            public Task<ApiResponse<string>> DownloadPolicySummaryDocumentAsync(GetPolicySummaryDocsRequest request, string libraryIndex)
            {
                var arguments = new object[] { request, libraryIndex };
                // The request comes first and libraryIndex second. The string result is wrapped in
                // ApiResponse.
                return (Task<ApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod("DownloadPolicySummaryDocumentAsync", new Type[] { typeof(GetPolicySummaryDocsRequest), typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<ConfirmGoPaperlessResponse>> ConfirmAsync(ConfirmGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<ConfirmGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("ConfirmAsync", new Type[] { typeof(ConfirmGoPaperlessRequest) })(Client, arguments);
            }

            public Task<ApiResponse<EnrollGoPaperlessResponse>> EnrollAsync(EnrollGoPaperlessRequest request)
            {
                var arguments = new object[] { request };
                // ConfirmAsync and EnrollAsync take different request types, so their Type arrays
                // differ as well as their names.
                return (Task<ApiResponse<EnrollGoPaperlessResponse>>)requestBuilder.BuildRestResultFuncForMethod("EnrollAsync", new Type[] { typeof(EnrollGoPaperlessRequest) })(Client, arguments);
            }

            public Task<ApiResponse<PolicyResponse>> UpdateContactInfo(UpdateContactInfoRequest request)
            {
                var arguments = new object[] { request };
                // This returns a PolicyResponse rather than a response type of its own. The caller
                // still checks the ApiResponse status first.
                return (Task<ApiResponse<PolicyResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateContactInfo", new Type[] { typeof(UpdateContactInfoRequest) })(Client, arguments);
            }

            public Task<ApiResponse<UndeliverableMailNotificationResponse>> UndeliverableMailNotification(UndeliverableMailRequest request)
            {
                var arguments = new object[] { request };
                // UndeliverableMailNotification and UndeliverableMailNotificationUpdate take the
                // same request type. Only the name string tells their lookups apart, and they
                // expect different response types.
                return (Task<ApiResponse<UndeliverableMailNotificationResponse>>)requestBuilder.BuildRestResultFuncForMethod("UndeliverableMailNotification", new Type[] { typeof(UndeliverableMailRequest) })(Client, arguments);
            }

            public Task<ApiResponse<UpdateActionTakenResponse>> UndeliverableMailNotificationUpdate(UndeliverableMailRequest request)
            {
                var arguments = new object[] { request };
                // The cast must match the task Refit builds for the interface return type. Casting
                // to the other notification response type here would throw InvalidCastException at
                // call time.
                return (Task<ApiResponse<UpdateActionTakenResponse>>)requestBuilder.BuildRestResultFuncForMethod("UndeliverableMailNotificationUpdate", new Type[] { typeof(UndeliverableMailRequest) })(Client, arguments);
            }

            public Task<ApiResponse<WelcomeLetterJobIdResponse>> CreateWelcomeLetterJobId(WelcomeLetterJobIdRequest request)
            {
                var arguments = new object[] { request };
                // A null request is placed in the array as it is, because nothing in this class
                // checks arguments before the call.
                return (Task<ApiResponse<WelcomeLetterJobIdResponse>>)requestBuilder.BuildRestResultFuncForMethod("CreateWelcomeLetterJobId", new Type[] { typeof(WelcomeLetterJobIdRequest) })(Client, arguments);
            }

            public Task<ApiResponse<StructuresWithMortgageeBillResponse>> GetStructuresWithMortgageeBill(StructuresWithMortgageeBillRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<StructuresWithMortgageeBillResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetStructuresWithMortgageeBill", new Type[] { typeof(StructuresWithMortgageeBillRequest) })(Client, arguments);
            }
        }
    }
}
