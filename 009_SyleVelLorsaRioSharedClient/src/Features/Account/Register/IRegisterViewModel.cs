using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Register;

/// <summary>
/// This view model is disposable, so its owner must dispose it.
/// </summary>
public interface IRegisterViewModel : IBaseViewModel, IDisposable
{
    RegisterRequestModel RequestModel { get; set; }
    /// <summary>
    /// Nullable: null means no rate manual is known for the policy.
    /// </summary>
    int? PolicyRateManual { get; set; }
    
    /// <summary>
    /// Readies the view model for use.
    /// </summary>
    void Initialize ();

    /// <summary>
    /// Validates the given data.
    /// </summary>
    /// <param name="appName">The application name.</param>
    Task<bool> ValidateRegistrationInfoAsync(string appName = "", bool allowAlternateBrand = false);

    /// <summary>
    /// Registers the user.
    /// </summary>
    /// <param name="appName">The application name.</param>
    Task<bool> RegisterUserAsync(string appName = "", bool allowAlternateBrand = false);
}
