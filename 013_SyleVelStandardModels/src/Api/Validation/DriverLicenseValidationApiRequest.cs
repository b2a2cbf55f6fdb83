/*
 * Request carrying a license state and number to be validated.
 */
namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverLicenseValidationApiRequest
    {
        public string LicenseState { get; set; }
        public string LicenseNumber { get; set; }
    }
}
