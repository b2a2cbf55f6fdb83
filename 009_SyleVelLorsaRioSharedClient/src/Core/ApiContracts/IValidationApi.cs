/*
 * Declares a Refit client for two validation checks, one for a driver license and one for a zip
 * code, each returning its own response type inside an ApiResponse.
 */
using Refit;
using SyleVel.LorsaRio.ExternalServices.Validations;
using SyleVel.LorsaRio.Models.BusinessEntity.Validation;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

public interface IValidationApi
{
    /// <summary>
    /// The [Body] attribute makes Refit serialize the request object into the body of this GET
    /// rather than into the query string.
    /// </summary>
    [Get("/Validation/IsDriverLicenseValid")]
    Task<ApiResponse<DriverLicenseValidationResponse>> ValidateDriverLicenseAsync (
        [Body] DriverLicenseRequest request);
    
    [Get("/Validation/IsZipCodeValid")]
    Task<ApiResponse<ZipCodeResponse>> ValidateZipCodeAsync(string zipCode);
}
