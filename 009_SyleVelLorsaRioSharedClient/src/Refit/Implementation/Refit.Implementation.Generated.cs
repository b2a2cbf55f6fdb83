/*
 * Gives the endorsement, endorsement bridge, e-signature and profile contracts working HTTP
 * clients by passing each call to Refit's request builder. Each class keeps the HttpClient and
 * IRequestBuilder it was built with and holds no other state. Every method sends its contract
 * method name and declared parameter types to BuildRestResultFuncForMethod, runs the delegate that
 * comes back with the shared Client and an argument array in parameter order, and casts the result
 * to the Task<ApiResponse<T>> the contract declares. Refit builds the verb, route and body from
 * the contract's own declarations, so these methods hold no HTTP details. The first three classes
 * cast with as and the profile class casts directly, so a result type mismatch gives null in one
 * case and an InvalidCastException in the other.
 */
namespace Refit.Implementation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
#pragma warning disable
internal static partial class GeneratedSyleVel_LorsaRio_Shared_Client
{
    partial class SyleVelLorsaRioSharedClientCoreApiContractsIEndorsementApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi
    {
        /// <summary>
        /// Resolves every call in this class. It is read on each invocation and never replaced, so
        /// the builder given to the constructor decides how each contract method becomes an HTTP
        /// request.
        /// </summary>
        private readonly IRequestBuilder requestBuilder;

        /// <summary>
        /// Every method of this instance sends its request through this one HttpClient, so its
        /// BaseAddress, default headers and handlers apply to all endorsement calls alike.
        /// </summary>
        public HttpClient Client { get; }

        /// <summary>
        /// Stores both dependencies without checking them. A null requestBuilder only shows up on
        /// the first method call, as a NullReferenceException at the BuildRestResultFuncForMethod
        /// step.
        /// </summary>
        public SyleVelLorsaRioSharedClientCoreApiContractsIEndorsementApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The client is kept as given, not copied, so later changes to it, such as new default
            // headers, are seen by calls made afterwards.
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc cref="global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetBundle(string)" />
        public global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.BundleResponse>> GetBundle(string key)
        {
            // Public GetBundle, reached when the concrete class type is used. A call through
            // IEndorsementApi binds to the explicit implementation further down instead, so keep
            // the two in step when either changes. For key "A1" the argument array is ["A1"] and
            // the type array is [string]. The builder finds the contract method by that name and
            // type list, returns a delegate, and the delegate is run with Client. The as cast
            // gives null rather than throwing if the delegate's result is some other type.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetBundle",
        new global::System.Type[] { typeof(string) }
        ))(Client, [key])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.BundleResponse>>;
        }

        /// <inheritdoc cref="global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetIsMoratoriumAsync(string, global::SyleVel.LorsaRio.PostalCode)" />
        public global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>> GetIsMoratoriumAsync(string state, global::SyleVel.LorsaRio.PostalCode? postalCode)
        {
            // The type array must list parameter types in declared order. Here it is [string,
            // PostalCode], matching the argument array [state, postalCode]. For state "TX" with no
            // postal code the arguments are ["TX", null]: two entries that line up with two types.
            // Swapping the typeof entries would ask for a method taking (PostalCode, string), and
            // the lookup would not find the contract method. This public version serves calls made
            // on the class type, while interface calls go to the explicit copy below.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetIsMoratoriumAsync",
        new global::System.Type[] { typeof(string), typeof(global::SyleVel.LorsaRio.PostalCode) }
        ))(Client, [state, postalCode])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.IsPolicyEligibleForEndorsementsAsync(string policyNumber)
        {
            // This is the explicit IEndorsementApi implementation, so it can only be called
            // through the interface. The policy number is the single argument and is matched by
            // name "IsPolicyEligibleForEndorsementsAsync" plus [string]. Renaming the contract
            // method without changing this string would break the lookup at call time, not at
            // build time. The bridge class below makes the same named call through its own
            // contract.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "IsPolicyEligibleForEndorsementsAsync",
        new global::System.Type[] { typeof(string) }
        ))(Client, [policyNumber])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.StartEndorsementBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.CreateEndorsementAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.StartEndorsementBundleRequest request)
        {
            // Starts an endorsement bundle. The request object is passed as arguments[0] as it is.
            // typeof names the declared parameter type, so an instance of a derived request class
            // still resolves to this same contract method. The returned task carries a
            // StartEndorsementBundleResponse inside Refit's ApiResponse wrapper, which holds the
            // HTTP status alongside the content.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "CreateEndorsementAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.StartEndorsementBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.StartEndorsementBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddDriverBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.AddDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AddDriverBundleRequest request)
        {
            // Adds a driver to a bundle. Same pattern: one request argument, one declared type,
            // and a result cast to the AddDriverBundleResponse task. Since the cast uses as, a
            // builder result of another type would make this return null, and awaiting it would
            // throw a NullReferenceException in the caller.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "AddDriverAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AddDriverBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddDriverBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddVehicleBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.AddVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AddVehicleBundleRequest request)
        {
            // Adds a vehicle. The method name string and the single AddVehicleBundleRequest type
            // must both match the contract's declaration. The builder looks up the method by name
            // and parameter types together, so an overload taking another request type would need
            // its own entry.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "AddVehicleAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AddVehicleBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddVehicleBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddVehicleBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.VehicleHistoryAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.VehicleHistoryBundleRequest request)
        {
            // Sends a VehicleHistoryBundleRequest but casts the result to the
            // AddVehicleBundleResponse task type, the same result type AddVehicleAsync uses. The
            // contract's declared return type has to agree with this cast, or the as cast gives
            // null.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "VehicleHistoryAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.VehicleHistoryBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddVehicleBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.RemoveDriverBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.RemoveDriverAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.RemoveDriverBundleRequest request)
        {
            // Removes a driver. The only thing that varies between these endorsement methods is
            // the name string, the request type in the type array and the response type in the
            // cast. Those three must stay consistent with the contract declaration.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "RemoveDriverAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.RemoveDriverBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.RemoveDriverBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.RemoveVehicleBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.RemoveVehicleAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.RemoveVehicleBundleRequest request)
        {
            // Removes a vehicle through the same name-and-type lookup. The request is placed in a
            // one-element object array built with a collection expression, so a null request still
            // fills slot 0 and the array length still matches the one-entry type array.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "RemoveVehicleAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.RemoveVehicleBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.RemoveVehicleBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementHistoryBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetEndorsementHistoryAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.EndorsementHistoryBundleRequest request)
        {
            // Fetches endorsement history for the given request. Any history paging or filtering
            // the server supports must come from the request object's own fields, since this
            // method adds nothing of its own.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetEndorsementHistoryAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.EndorsementHistoryBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementHistoryBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.UnderwritingQuestionsBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.SyncUnderwritingQuestionsAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.UnderwritingQuestionsBundleRequest request)
        {
            // Syncs underwriting questions. As with every method here, no HTTP call happens until
            // the delegate from BuildRestResultFuncForMethod is run with Client. The task it
            // returns is handed back without being awaited, so faults surface when the caller
            // awaits.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "SyncUnderwritingQuestionsAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.UnderwritingQuestionsBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.UnderwritingQuestionsBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddAdditionalInterestBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.AddAdditionalInterestAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AddAdditionalInterestBundleRequest request)
        {
            // Adds an additional interest. The response type is
            // AddAdditionalInterestBundleResponse, and the as cast requires the delegate to
            // produce exactly a Task of ApiResponse of that type.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "AddAdditionalInterestAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AddAdditionalInterestBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AddAdditionalInterestBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.ChangeAdditionalInterestBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.ChangeAdditionalInterestAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.ChangeAdditionalInterestBundleRequest request)
        {
            // Changes an existing additional interest. It has the same shape as the add and remove
            // calls around it but its own request and response types, so each of the three
            // resolves to a different contract method.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "ChangeAdditionalInterestAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.ChangeAdditionalInterestBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.ChangeAdditionalInterestBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.RemoveAdditionalInterestBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.RemoveAdditionalInterestAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.RemoveAdditionalInterestBundleRequest request)
        {
            // Removes an additional interest. The lookup key is the pair
            // ("RemoveAdditionalInterestAsync", [RemoveAdditionalInterestBundleRequest]). Changing
            // either part alone makes the builder look for a method that is not there.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "RemoveAdditionalInterestAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.RemoveAdditionalInterestBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.RemoveAdditionalInterestBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.ApplyCoveragesBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.ApplyCoverage(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.ApplyCoveragesBundleRequest request)
        {
            // The method name string is "ApplyCoverage" (singular, with no Async suffix), while
            // the request and response types are named ApplyCoverages. The string has to match the
            // contract's method name exactly as written there.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "ApplyCoverage",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.ApplyCoveragesBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.ApplyCoveragesBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.PolicyRateChangeResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetEndorsementRateChangeAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.PolicyRateChangeRequest response)
        {
            // The single parameter is named response but holds a PolicyRateChangeRequest, and it
            // is forwarded as arguments[0] like the request parameters elsewhere. The parameter
            // name plays no part in the lookup, which uses only the method name and parameter
            // types.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetEndorsementRateChangeAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.PolicyRateChangeRequest) }
        ))(Client, [response])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.PolicyRateChangeResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.ValidateBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.Validate(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.ValidateBundleRequest request)
        {
            // Validates a bundle with a ValidateBundleRequest. The contract method name is plain
            // "Validate", and that string is what the builder matches on.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "Validate",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.ValidateBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.ValidateBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.StartEndorsementBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.PreviewBundle(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.PreviewBundleRequest request)
        {
            // Previews a bundle. The result is cast to the StartEndorsementBundleResponse task
            // type, the same one CreateEndorsementAsync returns, so callers read a preview through
            // the same response shape as a newly started bundle.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "PreviewBundle",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.PreviewBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.StartEndorsementBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.BillingSummaryBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetBillingSummaryAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.BillingSummaryBundleRequest request)
        {
            // Fetches the billing summary. A non-success HTTP status comes back inside the
            // ApiResponse rather than through a Refit exception, so callers need to check the
            // response's status or error.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetBillingSummaryAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.BillingSummaryBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.BillingSummaryBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.FinishEndorsementBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.FinishBundle(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.FinishEndorsementBundleRequest request)
        {
            // Finishes the bundle with a FinishEndorsementBundleRequest and casts the result to
            // the FinishEndorsementBundleResponse task type.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "FinishBundle",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.FinishEndorsementBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.FinishEndorsementBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.ApplyCreditCardPayment(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyCreditCardPaymentRequest request)
        {
            // The request type comes from the Payments namespace while the response,
            // EndorsementPaymenConfirmationResponse, comes from the Endorsements namespace. The
            // type array must use the Payments type exactly as the contract declares it.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "ApplyCreditCardPayment",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyCreditCardPaymentRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.ApplyCreditCardSavePayment(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyCreditCardSavePaymentRequest request)
        {
            // Credit card payment in its save variant. It shares the
            // EndorsementPaymenConfirmationResponse result type with the other three payment calls
            // and is told apart only by its name string and ApplyCreditCardSavePaymentRequest
            // type.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "ApplyCreditCardSavePayment",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyCreditCardSavePaymentRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.ApplyCheckPayment(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyECheckPaymentRequest request)
        {
            // Check payment. The contract method name is "ApplyCheckPayment", while the parameter
            // type is ApplyECheckPaymentRequest, and the lookup uses both exactly as written.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "ApplyCheckPayment",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyECheckPaymentRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.ApplyCheckSavePayment(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyECheckSavePaymentRequest request)
        {
            // Check payment in its save variant, with ApplyECheckSavePaymentRequest as the only
            // argument. The result cast is the same payment confirmation task type used by the
            // three payment methods above.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "ApplyCheckSavePayment",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Payments.ApplyECheckSavePaymentRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AvailableCoveragesBundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetAvailableCoverages(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AvailableCoveragesBundleRequest request)
        {
            // Lists available coverages for the request. This is the last endorsement operation
            // that has only an explicit implementation. The next two repeat operations that also
            // have public versions near the top of the class.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetAvailableCoverages",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request.AvailableCoveragesBundleRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.AvailableCoveragesBundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.BundleResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetBundle(string key)
        {
            // Explicit IEndorsementApi version of GetBundle. Any call made through the interface
            // lands here, not on the public method above, even though both build the same lookup
            // and argument array ["key value"].
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetBundle",
        new global::System.Type[] { typeof(string) }
        ))(Client, [key])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.BundleResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementApi.GetIsMoratoriumAsync(string state, global::SyleVel.LorsaRio.PostalCode? postalCode)
        {
            // Explicit IEndorsementApi version of GetIsMoratoriumAsync. It builds the same
            // two-entry argument and type arrays as the public version, so interface and
            // class-typed callers get the same request.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetIsMoratoriumAsync",
        new global::System.Type[] { typeof(string), typeof(global::SyleVel.LorsaRio.PostalCode) }
        ))(Client, [state, postalCode])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>>;
        }
    }
    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over this class. EditorBrowsable(Never) hides it
    /// from code completion, and ExcludeFromCodeCoverage leaves it out of coverage reports. None of
    /// them change behavior at run time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    class SyleVelLorsaRioSharedClientCoreApiContractsIEndorsementBridgeApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementBridgeApi
    {
        /// <summary>
        /// The builder that turns the bridge contract's method names and parameter types into
        /// request delegates. It is set once in the constructor and read on every call.
        /// </summary>
        private readonly global::Refit.IRequestBuilder requestBuilder;

        /// <summary>
        /// The shared HttpClient for all bridge calls. Its base address decides which host the
        /// eligibility and bridge URL requests go to.
        /// </summary>
        public global::System.Net.Http.HttpClient Client { get; }

        /// <summary>
        /// Stores the client and builder as given, without checks, the same way the endorsement
        /// class does. Nothing is resolved until a method is called.
        /// </summary>
        public SyleVelLorsaRioSharedClientCoreApiContractsIEndorsementBridgeApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc cref="global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementBridgeApi.IsPolicyEligibleForEndorsementsAsync(string)" />
        public global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>> IsPolicyEligibleForEndorsementsAsync(string policyNumber)
        {
            // Public eligibility check on the bridge contract. It makes the same name-and-[string]
            // lookup as the endorsement contract's method of the same name, but against
            // IEndorsementBridgeApi, so it can resolve to different route settings. Calls through
            // the interface use the explicit copy below.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "IsPolicyEligibleForEndorsementsAsync",
        new global::System.Type[] { typeof(string) }
        ))(Client, [policyNumber])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>>;
        }

        /// <inheritdoc cref="global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementBridgeApi.GetBridgeUrlAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Account.Request.GetBridgeURLRequest)" />
        public global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Account.GetBridgeURLResponse>> GetBridgeUrlAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Account.Request.GetBridgeURLRequest request)
        {
            // Public bridge URL request. It forwards a GetBridgeURLRequest from the
            // Account.Request namespace and casts the result to a task of GetBridgeURLResponse
            // from the Account namespace. On a type mismatch the as cast gives null.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetBridgeUrlAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Account.Request.GetBridgeURLRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Account.GetBridgeURLResponse>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementBridgeApi.IsPolicyEligibleForEndorsementsAsync(string policyNumber)
        {
            // Explicit IEndorsementBridgeApi version of the eligibility check, the one interface
            // callers reach. It mirrors the public method exactly, so a change to one should be
            // made to both.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "IsPolicyEligibleForEndorsementsAsync",
        new global::System.Type[] { typeof(string) }
        ))(Client, [policyNumber])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<bool>>;
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Account.GetBridgeURLResponse>> global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IEndorsementBridgeApi.GetBridgeUrlAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Account.Request.GetBridgeURLRequest request)
        {
            // Explicit IEndorsementBridgeApi version of GetBridgeUrlAsync. It uses the same name
            // string, type array and cast as the public method above.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetBridgeUrlAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Account.Request.GetBridgeURLRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Account.GetBridgeURLResponse>>;
        }
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [SyleVel.LorsaRio.Shared.ClientRefitInternalGenerated.Preserve]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    partial class SyleVelLorsaRioSharedClientCoreApiContractsIESignatureApi : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IESignatureApi
    {
        /// <summary>
        /// The builder for the e-signature contract, read on each of its two calls.
        /// </summary>
        private readonly global::Refit.IRequestBuilder requestBuilder;

        /// <summary>
        /// The HttpClient shared by both e-signature calls.
        /// </summary>
        public global::System.Net.Http.HttpClient Client { get; }

        /// <summary>
        /// Keeps the two dependencies with no validation. The first method call is the first point
        /// where either is used.
        /// </summary>
        public SyleVelLorsaRioSharedClientCoreApiContractsIESignatureApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc cref="global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IESignatureApi.GetESignatureStatusAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest)" />
        public global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>> GetESignatureStatusAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest request)
        {
            // Returns e-signature status from a ProduceEsignatureUrlRequest. This class has no
            // explicit copies, so this public method itself satisfies IESignatureApi, and
            // interface callers reach it directly.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "GetESignatureStatusAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.ProduceEsignatureUrlRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>>;
        }

        /// <summary>
        /// Forwards an UpdateEventWithRecipientDetailsRequest and returns the same
        /// GetEsignatureURLWithStatusResponse task type as the status call. Because it is public
        /// and matches the contract, it serves both class-typed and interface callers.
        /// </summary>
        public global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>> UpdateEventWithRecipientDetailsAndNotesAsync(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.Request.UpdateEventWithRecipientDetailsRequest request)
        {
            // The lookup key is "UpdateEventWithRecipientDetailsAndNotesAsync" plus the single
            // request type. If the delegate's result is not the expected task type, the as cast
            // gives null.
            return
       ((global::System.Func<global::System.Net.Http.HttpClient, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
        "UpdateEventWithRecipientDetailsAndNotesAsync",
        new global::System.Type[] { typeof(global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.Request.UpdateEventWithRecipientDetailsRequest) }
        ))(Client, [request])
       as global::System.Threading.Tasks.Task<global::Refit.ApiResponse<global::SyleVel.LorsaRio.Models.BusinessEntity.Esignature.GetEsignatureURLWithStatusResponse>>;
        }
    }

        #region Interface: SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi
        partial class SyleVelLorsaRioSharedClientCoreApiContractsIProfileApi : SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi
        {
            /// <summary>
            /// The builder for the profile contract. In this class its delegate results are cast
            /// directly, not with as.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// The HttpClient shared by every profile call on this instance.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Stores client and builder unchecked. Both are used only when a method runs.
            /// </summary>
            public SyleVelLorsaRioSharedClientCoreApiContractsIProfileApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            
            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> UpdateOutBoundOptOutAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest request)
            {
                // The argument array is built as a local object[] before the call. A
                // reference-type request goes in as it is, and the array's length of one matches
                // the one-entry type array.
                var arguments = new object[] { request };
                // A direct cast replaces the as cast used in the other classes. If the delegate
                // returns anything other than this exact task type, the call throws
                // InvalidCastException at once instead of returning null. This public version is
                // reached on the class type, and interface calls go to the explicit copy below.
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateOutBoundOptOutAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<bool>> GetAllowAutomatedCalloutsAsync(int agentId)
            {
                // agentId is an int, so it is boxed into the object array. For agentId 42,
                // arguments[0] holds a boxed 42.
                var arguments = new object[] { agentId };
                // The type array says typeof(int), and it must match the contract's declared
                // parameter exactly. A contract that declared long would not be found by this
                // lookup even though 42 fits in either type.
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("GetAllowAutomatedCalloutsAsync", new Type[] { typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>> GetTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest request)
            {
                // The texting preference request type comes from the
                // ExternalServices.UserPreferences namespace, not the Models namespace the other
                // profile calls use. The type array must name that same type.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>> SaveTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest request)
            {
                // Saves a texting campaign preference. This public version pairs with the explicit
                // one near the end of the class, and both send the same lookup and arguments.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>>)requestBuilder.BuildRestResultFuncForMethod("SaveTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.LoadPhoneNumbersResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.GetPhoneNumbersAsync(int policyId)
            {
                // Explicit IProfileApi method that takes a policyId int, boxed into arguments[0],
                // and returns a LoadPhoneNumbersResponse task through a direct cast.
                var arguments = new object[] { policyId };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.LoadPhoneNumbersResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetPhoneNumbersAsync", new Type[] { typeof(int) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdatePhoneNumbersAsync(SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersRequest request)
            {
                // Sends an UpdatePolicyPhoneNumbersRequest from the Policy namespace. The result
                // type is UpdatePolicyPhoneNumbersResponse, unlike the driver phone and email
                // calls that follow, which all return UserProfileResponse.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdatePhoneNumbersAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdatePolicyPhoneNumbersRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateDriverPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverPhoneNumberRequest request)
            {
                // Updates a driver phone number. The result is cast to the UserProfileResponse
                // task type, which five of the explicit profile methods share, so each of them
                // hands back the profile as the server returns it.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateDriverPhoneNumberAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverPhoneNumberRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.RemoveDriverPhoneNumberAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverPhoneNumberRequest request)
            {
                // Removes a driver phone number with a RemoveDriverPhoneNumberRequest. The lookup
                // is told apart from the update call only by its name string and request type.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveDriverPhoneNumberAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverPhoneNumberRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateDriverEmailAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverEmailRequest request)
            {
                // Updates a driver email. The request is boxed as a reference in the one-element
                // array, and the direct cast throws if the builder's delegate produces any other
                // result type.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateDriverEmailAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateDriverEmailRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.RemoveDriverEmailAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverEmailRequest request)
            {
                // Removes a driver email with the same lookup-then-cast sequence as the other
                // explicit profile methods.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("RemoveDriverEmailAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.RemoveDriverEmailRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateMarketingOptOutAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateMarketingOptInOutRequest request)
            {
                // Updates marketing opt-out with an UpdateMarketingOptInOutRequest. This one has
                // no public twin in the class, so it can only be reached through IProfileApi.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateMarketingOptOutAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateMarketingOptInOutRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.UpdateOutBoundOptOutAsync(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest request)
            {
                // Explicit IProfileApi version of UpdateOutBoundOptOutAsync. Interface callers
                // land here, while the public method at the top of the class serves class-typed
                // callers with the same lookup.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UserProfileResponse>>)requestBuilder.BuildRestResultFuncForMethod("UpdateOutBoundOptOutAsync", new Type[] { typeof(SyleVel.LorsaRio.Models.BusinessEntity.UserProfile.UpdateOutboundOptInOutRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<bool>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.GetAllowAutomatedCalloutsAsync(int agentId)
            {
                // Explicit version of the automated callouts check. As in the public one, agentId
                // is boxed and matched against typeof(int).
                var arguments = new object[] { agentId };
                return (Task<ApiResponse<bool>>)requestBuilder.BuildRestResultFuncForMethod("GetAllowAutomatedCalloutsAsync", new Type[] { typeof(int) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.GetTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest request)
            {
                // Explicit version of the texting campaign preference read, using the
                // ExternalServices request type and a direct cast of the result.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.ViewTextingCampaignPreferencesRequest) })(Client, arguments);
            }
            /// <inheritdoc />
            Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>> SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IProfileApi.SaveTextCampaignPreferenceAsync(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest request)
            {
                // Explicit version of the texting preference save, and the last profile operation.
                // It builds the same array and lookup as its public twin.
                var arguments = new object[] { request };
                return (Task<ApiResponse<SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceResponse>>)requestBuilder.BuildRestResultFuncForMethod("SaveTextCampaignPreferenceAsync", new Type[] { typeof(SyleVel.LorsaRio.ExternalServices.UserPreferences.SaveTextingPreferenceRequest) })(Client, arguments);
            }
        }
        #endregion
}
#pragma warning restore
