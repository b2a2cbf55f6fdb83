/*
 * Implements the roadside API contract by sending each call through Refit's request builder. Each
 * method puts its parameters in an object array, gets the function for the contract method of that
 * name and parameter types from the builder, and runs it with the shared client, casting the task
 * to the declared ApiResponse type. Three of the seven calls take no parameters and pass empty
 * arrays; the other four pass one request object or string.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
    using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIRoadSideApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IRoadSideApi
        {
            /// <summary>
            /// Holds the client given to the constructor; every method hands it to the request
            /// function, so the client's base address and handlers govern each call.
            /// </summary>
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<TypeOfServicesResponse>> GetServiceTypes()
            {
                var arguments = new object[] {  };
                // With no parameters both arrays are empty; the empty Type array still matters,
                // because it selects the parameterless contract method named GetServiceTypes.
                return (Task<ApiResponse<TypeOfServicesResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetServiceTypes", new Type[] {  })(Client, arguments);
            }

            public Task<ApiResponse<RoadsideQuestionResponse>> GetRoadsideQuestions()
            {
                var arguments = new object[] {  };
                return (Task<ApiResponse<RoadsideQuestionResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetRoadsideQuestions", new Type[] {  })(Client, arguments);
            }

            public Task<ApiResponse<CustomerResponse>> SubmitCustomerRequest(NsdCustomerServiceRequest customerServiceRequest)
            {
                var arguments = new object[] { customerServiceRequest };
                // The cast holds only while the contract declares this method as returning a Task
                // of ApiResponse of CustomerResponse; a different declared return type would make
                // this cast throw at run time.
                return (Task<ApiResponse<CustomerResponse>>)requestBuilder.BuildRestResultFuncForMethod("SubmitCustomerRequest", new Type[] { typeof(NsdCustomerServiceRequest) })(Client, arguments);
            }

            public Task<ApiResponse<StatusResponse>> GetServiceStatus(string callIDX)
            {
                var arguments = new object[] { callIDX };
                // The call id string is the single argument; the contract's attributes decide
                // whether it goes into the path, the query or the body.
                return (Task<ApiResponse<StatusResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetServiceStatus", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<StatusResponse>> GetCallIDX()
            {
                var arguments = new object[] {  };
                return (Task<ApiResponse<StatusResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetCallIDX", new Type[] {  })(Client, arguments);
            }

            public Task<ApiResponse<EncompassRoadsideResponse>> GetEncompassRoadsideUrl(string policyNumber)
            {
                var arguments = new object[] { policyNumber };
                return (Task<ApiResponse<EncompassRoadsideResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetEncompassRoadsideUrl", new Type[] { typeof(string) })(Client, arguments);
            }

            public Task<ApiResponse<CancelResponse>> CancelCustomerRequest(NsdCancelServiceRequest cancelServiceRequest)
            {
                var arguments = new object[] { cancelServiceRequest };
                return (Task<ApiResponse<CancelResponse>>)requestBuilder.BuildRestResultFuncForMethod("CancelCustomerRequest", new Type[] { typeof(NsdCancelServiceRequest) })(Client, arguments);
            }
        }
    }
}
