/*
 * Outcomes of a password change, numbered in declaration order, so WebServiceUnhandledException is
 * 0, the default.
 */
namespace SyleVel.LorsaRio.Models.Enums;

public enum ChangePasswordState
{
    WebServiceUnhandledException,
    OldAndNewPasswordsMatch,
    OldPasswordVerificationFailure,
    NewPasswordVerificationFailure,
    NewPasswordInvalid,
    Success,
    PasswordRecentlyUsed
}
