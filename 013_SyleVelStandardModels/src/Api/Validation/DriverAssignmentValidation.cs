/*
 * Holds the message produced by a driver-assignment validation.
 */
namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverAssignmentValidation
    {
        public string ValidationMessage { get; set; }
    }
}
