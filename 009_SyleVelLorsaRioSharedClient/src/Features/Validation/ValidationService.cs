/*
 * Turns validation API replies into ValueResponse results. Each method awaits one call on
 * _validationApi and passes the reply to the inherited IsValidResponse check. If that check fails,
 * it returns the inherited generic failure response. Otherwise it copies the reply's success flag,
 * messages and payload into a new ValueResponse.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.ExternalServices.Validations;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Validation;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Validation;

public class ValidationService : BaseService, IValidationService
{
    protected readonly IValidationApi _validationApi;

    public ValidationService(IValidationApi validationApi)
    {
        _validationApi = validationApi;
    }

    public async Task<ValueResponse<bool>> ValidateDriverLicenseAsync(string driverLicense, string licenseState, int driverNumber)
    {
        var response = await _validationApi.ValidateDriverLicenseAsync(new DriverLicenseRequest
        {
            LicenseNumber = driverLicense,
            LicenseState = licenseState,
            DriverId = driverNumber
        });

        // Returning here keeps the code below from reading response.Content on a reply that failed
        // the check.
        if (!IsValidResponse(response)) return GenericFailureResponse<ValueResponse<bool>>();

        // Successful reports whether the check ran, while Value holds the verdict, so a reply can
        // be Successful = true with Value = false for an invalid license.
        return new ValueResponse<bool>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.Content.HasValidDriverLicense
        };
    }

    public async Task<ValueResponse<ZipCodeResponse>> ValidateZipCodeAsync(string zipCode)
    {
        var response = await _validationApi.ValidateZipCodeAsync(zipCode);

        if (!IsValidResponse(response)) return GenericFailureResponse<ValueResponse<ZipCodeResponse>>();

        // The whole zip code reply becomes Value, so callers get all its fields, not just the
        // flag.
        var valueResponse = new ValueResponse<ZipCodeResponse>()
        {
            Successful = response.Content.Success,
            Value = response.Content
        };

        // A null or empty ErrorMessage adds nothing, so Messages gets at most one entry here.
        if (!string.IsNullOrEmpty(response.Content.ErrorMessage)) valueResponse.Messages.Add(response.Content.ErrorMessage);

        return valueResponse;
    }
}
