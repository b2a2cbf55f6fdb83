using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Shared.Client.Models;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

/// <summary>
///     Represents the model for a login request.
/// </summary>
public class LoginRequestModel : ValidatableObject, IToBusinessEntity<LoginRequest>
{
    private string _userName;
    private string _password;
    private bool _rememberMe;

    /// <summary>
    ///     Gets or sets the user name.
    /// </summary>
    [Required(ErrorMessageResourceName = "Validation_LoginRequestModel_UserNameRequired", ErrorMessageResourceType = typeof(Strings))]
    public string UserName
    {
        get => _userName;
        set
        {
            // Validation runs only when the value actually changes, so setting the same value
            // again leaves existing errors as they are.
            if (SetProperty(ref _userName, value))
            {
                ValidateProperty(value);
            }
        }
    }

    /// <summary>
    ///     Gets or sets the password.
    /// </summary>
    [Required(ErrorMessageResourceName = "Validation_LoginRequestModel_PasswordRequired", ErrorMessageResourceType = typeof(Strings))]
    public string Password
    {
        get => _password;
        set
        {
            // Same rule as UserName: a change triggers the Required check, so clearing the field
            // raises the resource error.
            if (SetProperty(ref _password, value))
            {
                ValidateProperty(value);
            }
        }
    }

    /// <summary>
    ///     Gets or sets a value indicating whether the user should be remembered.
    /// </summary>
    public bool RememberMe
    {
        get => _rememberMe;
        // RememberMe has no validation, and it is not carried into the business entity.
        set => SetProperty(ref _rememberMe, value);
    }

    /// <summary>
    ///     Gets or sets the IP address.
    /// </summary>
    public string IPAddress { get; set; }

    /// <summary>
    ///     Gets or sets the date and time of the last login.
    /// </summary>
    public DateTime LastLoggedInOn { get; set; }

    /// <summary>
    ///     Converts the LoginRequestModel to a LoginRequest object.
    /// </summary>
    /// <returns>Returns a LoginRequest object.</returns>
    public LoginRequest ToBusinessEntity() =>
        new()
        {
            UserName = UserName?.Trim(),
            Password = Password?.Trim(),
            IPAddress = IPAddress,
            AllPolicies = false
        };
}
