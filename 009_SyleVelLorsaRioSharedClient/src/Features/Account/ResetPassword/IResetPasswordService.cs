/*
 * Declares password reset operations: the reset itself, a validation of the registration details,
 * and a per-policy-number check for multiple accounts that returns a bool inside a ValueResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;

public interface IResetPasswordService
{
    Task<GenericResponse> ResetPasswordAsync (ResetPasswordRequestModel request);
    Task<ValueResponse<bool>> CheckForMultipleAccounts (string PolicyNumber);
    Task<GenericResponse> ValidateRegistrationInfoAsync (ResetPasswordRequestModel request);
}
