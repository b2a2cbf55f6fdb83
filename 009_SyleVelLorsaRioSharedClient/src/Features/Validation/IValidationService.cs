/*
 * Declares asynchronous checks of a driver license, given its state and driver number, and of a
 * ZIP code, whose response value may be null.
 */
using SyleVel.LorsaRio.ExternalServices.Validations;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Validation;

public interface IValidationService
{
    Task<ValueResponse<bool>> ValidateDriverLicenseAsync(string driverLicense, string licenseState, int driverNumber);
    
    Task<ValueResponse<ZipCodeResponse?>> ValidateZipCodeAsync(string zipCode);
}
