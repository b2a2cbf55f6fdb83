/*
 * Implements the quote routing API contract by handing every call to Refit's request builder. Each
 * method packs its parameters into an object array, asks the builder for the request function that
 * matches the contract method's name and parameter types, runs that function with the shared
 * HttpClient, and casts the returned task to the contract's result type. The route, verb and
 * serialization come from the contract's Refit attributes, not from this class.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.Models.BusinessEntity.Routing;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIQuoteRoutingApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IQuoteRoutingApi
        {
            /// <summary>
            /// The HttpClient passed at construction; every call sends through it, so its base
            /// address and handlers apply to all of them.
            /// </summary>
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<QuoteSearchResultsResponse>> SearchByCustomer(SearchQuoteByName request)
            {
                var arguments = new object[] { request };
                // The Type array must match the contract method's parameter list, because the
                // builder finds the method by name and those types; a mismatch would find no
                // method or the wrong overload.
                return (Task<ApiResponse<QuoteSearchResultsResponse>>)requestBuilder.BuildRestResultFuncForMethod("SearchByCustomer", new Type[] { typeof(SearchQuoteByName) })(Client, arguments);
            }

            public Task<ApiResponse<QuoteSearchResultsResponse>> SearchQuoteByNumber(SearchQuoteByNumber request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<QuoteSearchResultsResponse>>)requestBuilder.BuildRestResultFuncForMethod("SearchQuoteByNumber", new Type[] { typeof(SearchQuoteByNumber) })(Client, arguments);
            }

            public Task<ApiResponse<int>> DecodeId(string hashcode)
            {
                var arguments = new object[] { hashcode };
                return (Task<ApiResponse<int>>)requestBuilder.BuildRestResultFuncForMethod("DecodeId", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<string>> EncodeId(int hasId)
            {
                var arguments = new object[] { hasId };
                return (Task<ApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod("EncodeId", new Type[] { typeof(int) })(Client, arguments);
            }

            public Task<ApiResponse<string>> EncryptAsString(int Id)
            {
                var arguments = new object[] { Id };
                return (Task<ApiResponse<string>>)requestBuilder.BuildRestResultFuncForMethod("EncryptAsString", new Type[] { typeof(int) })(Client, arguments);
            }
        }
    }
}
