using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;

/// <summary>
/// Drives the password reset flow. The view model is disposable.
/// </summary>
public interface IResetPasswordViewModel : IBaseViewModel, IDisposable
{
    ResetPasswordRequestModel RequestModel { get; set; }
    /// <summary>
    /// Readies the view model for use.
    /// </summary>
    void Initialize ();

    /// <summary>
    /// Resets a user's password.
    /// </summary>
    /// <param name="appName">The application name.</param>
    Task<bool> ResetPasswordAsync(string appName = "");

    /// <summary>
    /// Returns a bool indicating whether more than one account exists for the policy number in
    /// RequestModel.
    /// </summary>
    Task<bool> CheckForMultipleAccounts ();
    
    /// <summary>
    /// Returns a bool from the reset failure lookup.
    /// </summary>
    Task<bool> GetResetFailureReason();
}
