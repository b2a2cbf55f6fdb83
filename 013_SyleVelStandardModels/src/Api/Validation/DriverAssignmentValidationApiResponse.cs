/*
 * Response giving a success flag and the validation result holding its message.
 */
namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverAssignmentValidationApiResponse
    {
        public bool IsSuccessful { get; set; }
        public DriverAssignmentValidation DriverAssignmentValidationValue { get; set; }
    }
}
