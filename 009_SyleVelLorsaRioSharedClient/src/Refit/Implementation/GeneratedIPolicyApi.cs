/*
 * Implements the policy API interface as a Refit proxy over the HttpClient and request builder
 * captured by the primary constructor. Each method copies its parameters into an object array in
 * declaration order, asks the builder for the delegate registered under the method's name and
 * exact parameter types, runs it with the client, and casts the returned object to the declared
 * ApiResponse task. The methods read policy terms, details, billing, coverages, reinstatement and
 * configuration. They also send updates for email, phone numbers, marketing data and policy notes.
 * No call depends on an earlier one having been made.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Coverages;
    using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.PLConfigInfo;
    using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
    using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Response;
    using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
    using SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement;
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
        /// <summary>
        /// The coverage, debugger and editor attributes keep this type out of coverage reports,
        /// debugger stepping and editor listings. None of them changes how a call is sent.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SyleVelLorsaRioSharedClientCoreApiContractsIPolicyApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IPolicyApi
        {
            /// <summary>
            /// This is exposed so callers can see which HttpClient the proxy sends through. It
            /// never changes after construction.
            /// </summary>
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<LoadPolicyTermsResponse>> GetPolicyTermsAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<LoadPolicyTermsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicyTermsAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<PolicyResponse>> GetPolicyDetailsAsync(int policyId)
            {
                var arguments = new object[] { policyId };
                // This is the int overload. Both overloads share the name GetPolicyDetailsAsync,
                // so the Type array holding a single int is what separates it from the (string,
                // int) overload below.
                return (Task<ApiResponse<PolicyResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicyDetailsAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<PolicyResponse>> GetPolicyDetailsAsync(string policyNumber, int policyTerm)
            {
                var arguments = new object[] { policyNumber, policyTerm };
                // The Type array of string then int picks this overload. For example, policyNumber
                // "P100" with policyTerm 2 becomes the arguments {"P100", 2}, bound by position.
                return (Task<ApiResponse<PolicyResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPolicyDetailsAsync", new Type[] { typeof(string), typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> GetIsRenewalTermAvailableAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                // With ApiResponse<bool>, a failed call and a false answer are distinct outcomes.
                // Check the status before trusting Content.
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("GetIsRenewalTermAvailableAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<LoadPolicyTermsResponse>> GetRenewalTermInfoAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                // This has the same parameter type and response type as GetPolicyTermsAsync. Only
                // the name string sends it to a different interface method.
                return (Task<ApiResponse<LoadPolicyTermsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetRenewalTermInfoAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<BillingDetailsResponse>> GetBillingDetailsAsync(int policyId, string product)
            {
                var arguments = new object[] { policyId, product };
                // policyId is an int here but a string in GetAdditionalBillingDetailsAsync. Each
                // Type array must follow its own interface signature.
                return (Task<ApiResponse<BillingDetailsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetBillingDetailsAsync", new Type[] { typeof(int), typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<BillingDetailsResponse>> GetAdditionalBillingDetailsAsync(string policyId, string product, string policyNumber, string policyStatus)
            {
                var arguments = new object[] { policyId, product, policyNumber, policyStatus };
                // These are four strings in the order policyId, product, policyNumber,
                // policyStatus. The Type array cannot catch a swap, so the array order is the only
                // thing binding each value to its parameter.
                return (Task<ApiResponse<BillingDetailsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAdditionalBillingDetailsAsync", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<GetReinstatementDetailsResponse>> GetReinstatementDetailsAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<GetReinstatementDetailsResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetReinstatementDetailsAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> GetIsSelfPropelledVehiclePolicy(int endorsementNumber, int policyId)
            {
                var arguments = new object[] { endorsementNumber, policyId };
                // endorsementNumber comes before policyId. Both are ints, so swapping them still
                // finds the method but sends each value to the other's slot.
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("GetIsSelfPropelledVehiclePolicy", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<PolicyResponse>> GetShallowPolicyDetailsAsync(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                // This takes the same string parameter as GetPolicyTermsAsync but returns a
                // PolicyResponse, like the GetPolicyDetailsAsync overloads.
                return (Task<ApiResponse<PolicyResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetShallowPolicyDetailsAsync", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<UpdateEmailResponse>> UpdateEmailAddressAsync(UpdateEmailRequest request)
            {
                var arguments = new object[] { request };
                // Update results are wrapped in ApiResponse like the reads, so a non-success
                // status is returned rather than thrown.
                return (Task<ApiResponse<UpdateEmailResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateEmailAddressAsync", new Type[] { typeof(UpdateEmailRequest) })(Client, arguments);
            }

            public Task<ApiResponse<UpdatePolicyPhoneNumbersResponse>> UpdatePhoneNumbersAsync(UpdatePolicyPhoneNumbersRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<UpdatePolicyPhoneNumbersResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdatePhoneNumbersAsync", new Type[] { typeof(UpdatePolicyPhoneNumbersRequest) })(Client, arguments);
            }

            public Task<ApiResponse<LoadPhoneNumbersResponse>> LoadPhoneNumbersAsync(int policyId)
            {
                var arguments = new object[] { policyId };
                // A new delegate is requested from the builder on each call. Any caching is left
                // to the builder.
                return (Task<ApiResponse<LoadPhoneNumbersResponse>>)requestBuilder.BuildRestResultFuncForMethod("LoadPhoneNumbersAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<GetCompanyInfoResponse>> GetCompanyInformationAsync(GetCompanyInfoRequest request)
            {
                var arguments = new object[] { request };
                // The request object is passed as one element. Whether it is sent as the body or
                // as query values is set by the interface attributes.
                return (Task<ApiResponse<GetCompanyInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyInformationAsync", new Type[] { typeof(GetCompanyInfoRequest) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> HasAMEPolicyAsync(int policyId)
            {
                var arguments = new object[] { policyId };
                // This takes an int policyId like GetPolicyDetailsAsync(int). The Type array must
                // stay typeof(int), not long or int?.
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("HasAMEPolicyAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<GetAllCoveragesResponse>> GetAllActiveCoveragesAsync(int policyId)
            {
                var arguments = new object[] { policyId };
                return (Task<ApiResponse<GetAllCoveragesResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetAllActiveCoveragesAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<GetPLConfigInfoResponse>> GetPLConfigInfoAsync(GetPLConfigInfoRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<GetPLConfigInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPLConfigInfoAsync", new Type[] { typeof(GetPLConfigInfoRequest) })(Client, arguments);
            }

            public Task<ApiResponse<RequoteURLResponse>> GetRequoteBridgeURL(RequoteURLRequest request)
            {
                var arguments = new object[] { request };
                // GetRequoteBridgeURL and IsRequoteEligible take the same RequoteURLRequest. The
                // name string is the only difference between their lookups, and their results
                // differ in type.
                return (Task<ApiResponse<RequoteURLResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetRequoteBridgeURL", new Type[] { typeof(RequoteURLRequest) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> IsRequoteEligible(RequoteURLRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("IsRequoteEligible", new Type[] { typeof(RequoteURLRequest) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> SaveMarketingInfoDataAsync(SaveMarketingInfoDataRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("SaveMarketingInfoDataAsync", new Type[] { typeof(SaveMarketingInfoDataRequest) })(Client, arguments);
            }

            public Task<ApiResponse<bool>> HasPhysicalDamageRestrictionAsync(HasPhysicalDamageRestrictionRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("HasPhysicalDamageRestrictionAsync", new Type[] { typeof(HasPhysicalDamageRestrictionRequest) })(Client, arguments);
            }

            public Task<ApiResponse<GenericResponse>> AddPolicyNoteAsync(AddPolicyNoteRequest request)
            {
                var arguments = new object[] { request };
                // The cast names GenericResponse inside ApiResponse. If the interface return type
                // changes, this cast must change with it, or the call fails with
                // InvalidCastException.
                return (Task<ApiResponse<GenericResponse>>)requestBuilder.BuildRestResultFuncForMethod("AddPolicyNoteAsync", new Type[] { typeof(AddPolicyNoteRequest) })(Client, arguments);
            }
        }
    }
}
