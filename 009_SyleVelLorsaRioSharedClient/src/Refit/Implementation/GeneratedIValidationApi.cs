/*
 * Implements the validation API contract over Refit. The driver license check takes a request
 * object and the zip code check takes a string. Each call gets its request function from the
 * builder by method name and parameter types, runs it with the shared client, and casts the task
 * to the declared response type.
 */
namespace Refit.Implementation
{
    using Refit;
    using SyleVel.LorsaRio.ExternalServices.Validations;
    using SyleVel.LorsaRio.Models.BusinessEntity.Validation;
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
        class SyleVelLorsaRioSharedClientCoreApiContractsIValidationApi(HttpClient client, IRequestBuilder requestBuilder) : global::SyleVel.LorsaRio.Shared.Client.Core.ApiContracts.IValidationApi
        {
            public HttpClient Client { get; } = client;

            public Task<ApiResponse<DriverLicenseValidationResponse>> ValidateDriverLicenseAsync(DriverLicenseRequest request)
            {
                var arguments = new object[] { request };
                return (Task<ApiResponse<DriverLicenseValidationResponse>>)requestBuilder.BuildRestResultFuncForMethod("ValidateDriverLicenseAsync", new Type[] { typeof(DriverLicenseRequest) })(Client, arguments);
            }

            public Task<ApiResponse<ZipCodeResponse>> ValidateZipCodeAsync(string zipCode)
            {
                var arguments = new object[] { zipCode };
                // The zip code string is passed unchanged as the only argument; no check of its
                // format is made here.
                return (Task<ApiResponse<ZipCodeResponse>>)requestBuilder.BuildRestResultFuncForMethod("ValidateZipCodeAsync", new Type[] { typeof(string) })(Client, arguments);
            }
        }
    }
}
