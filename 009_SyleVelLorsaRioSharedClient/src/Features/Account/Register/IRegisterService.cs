/*
 * Declares two registration operations, validating the registration details and registering the
 * user, both taking the same request model and returning a GenericResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Register;

public interface IRegisterService
{
    Task<GenericResponse> ValidateRegistrationInfoAsync (RegisterRequestModel request);
    Task<GenericResponse> RegisterUserAsync(RegisterRequestModel request);
}
