/*
 * Response giving a success flag and an array of messages for license validation.
 */
namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverLicenseValidationApiResponse
    {
        public bool IsSuccess { get; set; }
        public string[] Messages { get; set; }
    }
}
