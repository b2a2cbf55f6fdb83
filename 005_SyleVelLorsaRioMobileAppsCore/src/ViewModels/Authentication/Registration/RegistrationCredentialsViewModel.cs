/*
 * Collects the username, password pair and terms acceptance for the credentials step of
 * registration, then validates them and registers the user. The entered values are copied into the
 * request model passed to Init, and that model is handed to the shared register view model for the
 * call. The constructor wires the services, points ViewModel at the injected register view model
 * and builds RegisterCommand. Init must run before the command executes, because it supplies
 * dataModel and installs the validation rules that Register relies on. On success a LoginMessage
 * is broadcast and navigation pops back to the login view model; on failure the first returned
 * message is mapped onto field errors.
 */
using CommunityToolkit.Mvvm.Messaging;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Reactive;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using SyleVel.LorsaRio.Shared.Client.Core.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;

public class RegistrationCredentialsViewModel : BaseViewModel
{
    readonly IEssentialsWrapper _essentials;
    readonly IMessagingCenterWrapper _messagingCenter;
    readonly INavigationService _navigationService;
    readonly IRegisterViewModel _registerVM;

    private readonly IFeatureChecker _featureManager;
    string passwordRequirementsString = "(Passwords must be 12-16 characters and contain at least three of the following: 1. One lowercase letter 2. One uppercase letter 3. One number 4. One special character)";

    RegisterRequestModel dataModel;
    IEnumerable<ValidationResult> scValidationResponse;
    string _confirmPassword;

    public string PasswordRequirementsString
    {
        // Exposed for binding; the length rules below carry no message of their own, so this text
        // is what describes the password policy.
        get => passwordRequirementsString;
        set
        {
            if (string.Equals(passwordRequirementsString, value))
            {
                return;
            }
            passwordRequirementsString = value;
            RaisePropertyChanged(nameof(PasswordRequirementsString));
        }
    }

    [Reactive]
    public string ConfirmPassword
    {
        get => _confirmPassword;

        set
        {
            if (string.Equals(_confirmPassword, value))
            {
                return;
            }
            this.RaiseAndSetIfChanged(ref _confirmPassword, value);
            RaisePropertyChanged(nameof(ConfirmPassword));
        }
    }

    bool passwordIsValid = true;

    public bool PasswordIsValid
    {
        get => passwordIsValid;
        set
        {
            if (passwordIsValid == value)
                return;
            passwordIsValid = value;
            RaisePropertyChanged(nameof(PasswordIsValid));
        }
    }

    [Reactive]
    public bool ShowTermsAgreementError { get; set; }

    #region Properties --------------

    [Reactive]
    public ValidatableObject<string>  Username { get; set; } = new();

    [Reactive]
    public ValidatableObject<bool> TermsAndCondition { get; set; } = new();

    [Reactive]
    public ValidatablePair<string>  Password { get; set; } = new();

    public ReactiveCommand< Unit, Unit> RegisterCommand { get; set; }

    public IRegisterViewModel ViewModel
    {
        get => viewModel;
        set
        {
            if (Equals(viewModel, value))
            {
                return;
            }
            viewModel = value;
            RaisePropertyChanged(nameof(ViewModel));
        }
    }

    private IRegisterViewModel viewModel;


    #endregion

    #region Constructors ------------

    public RegistrationCredentialsViewModel(IFeatureChecker f, ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m,
        IConnectivityChecks c,
         IRegisterViewModel registerViewModel) : base(l, essentials, p, n, m, c)
    {
        UseGenericHeader = true;
        _navigationService = n;
        _essentials = essentials;
        _messagingCenter = m;
        _registerVM = registerViewModel;
        _featureManager = f;

        ViewModel = _registerVM;

        RegisterCommand = ReactiveCommand.CreateFromTask(Register);
        // The hint list is built only when the shared request model has none or an empty one, so
        // an existing list is kept as it is.
        if (ViewModel?.RequestModel?.UserNameComplexity == null || ViewModel?.RequestModel?.UserNameComplexity.Count == 0)
        {
            FillUserNameComplexity();
        }
    }

    #endregion

    #region Methods -----------------

    /// <summary>
    /// initData.Data must be a RegisterRequestModel; any other non-null type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);

        dataModel = (RegisterRequestModel)initData.Data;

        AddValidationRules();
    }


    /// <summary>
    /// Builds the rule sets used by every later Validate call: a match rule on the pair, a required
    /// rule and a length rule on each password, username rules for one brand only, and a rule
    /// requiring the terms value to be true.
    /// </summary>
    void AddValidationRules()
    {
        Password.Validations.Add(new MatchPairValidationRule<string>
        {
            ValidationMessage = AppResources.PasswordConfirmPasswordMismatch
        });

        Password.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppResources.NewPasswordRequiredError
        });

        Password.Item2.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppResources.ConfirmPasswordRequired
        });

        // The message is empty, so a length failure makes the field invalid without any text; for
        // example, an 11-character password fails here and shows nothing beyond what other rules
        // report.
        Password.Item1.Validations.Add(new IsLenghtValidRule<string>
        {
            ValidationMessage = string.Empty,
            MaximumLength = 16,
            MinimumLength = 12
        });

        Password.Item2.Validations.Add(new IsLenghtValidRule<string>
        {
            ValidationMessage = string.Empty,
            MaximumLength = 16,
            MinimumLength = 12
        });

        // Username rules apply only to this brand, and all three share one message: the value must
        // be non-empty, alphanumeric and 5 to 20 characters long.
        if (App.IsBrandEncompass)
        {
            Username.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppResources.UsernameRequirementsError
            });
            Username.Validations.Add(new IsAlphaNumericRule<string>
            {
                ValidationMessage = AppResources.UsernameRequirementsError
            });
            Username.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = AppResources.UsernameRequirementsError,
                MinimumLength = 5,
                MaximumLength = 20
            });
        }

        TermsAndCondition.Validations.Add(new IsValueTrueRule<bool>
        {
            ValidationMessage = "You must accept the Terms & Conditions"
        });
    }

    /// <summary>
    /// Loads the password and username from the shared request model before validating; a null
    /// username there keeps whatever Username already holds.
    /// </summary>
    bool AreFieldsValid()
    {
        Password.Item1.Value = ViewModel.RequestModel.Password;
        Username.Value = ViewModel.RequestModel.UserName ?? Username.Value;

        // Each check is stored in a local before the results are combined, so all three
        // validations run and every field shows its errors even when an earlier one fails.
        bool isPasswordValid = ValidatePassword();
        bool isTermsValid = TermsAndCondition.Validate();
        // For other brands the username counts as valid and Username.Validate is never called,
        // because the left side of the or short-circuits.
        bool isUsernameValid = !(App.IsBrandEncompass) || Username.Validate();

        return isPasswordValid && isTermsValid && isUsernameValid;
    }

    /// <summary>
    /// When the pair fails and the two values differ, the mismatch text is forced onto the confirm
    /// field so it shows under that entry; the Contains check stops the same text being added again
    /// on repeated attempts.
    /// </summary>
    bool ValidatePassword()
    {
        var passwordIsValid = Password.Validate();

        if (!passwordIsValid && Password.Item2.Value != Password.Item1.Value && !Password.Item2.Errors.Contains(AppResources.PasswordConfirmPasswordMismatch))
        {
            Password.Item2.ForceError(AppResources.PasswordConfirmPasswordMismatch);
        }

        return passwordIsValid;
    }

    /// <summary>
    /// Runs only when AreFieldsValid passes; otherwise the command completes and only the field
    /// errors change.
    /// </summary>
    async Task Register()
    {
        if (AreFieldsValid())
        {
            try
            {
                // This brand copies only the username and password and never builds
                // scValidationResponse; the check below short-circuits on the brand, so that field
                // is not enumerated.
                if (App.IsBrandEncompass)
                {
                    dataModel.UserName = Username.Value;
                    dataModel.Password = Password.Item1.Value;
                }
                else
                {
                    // Both branches use the password as its own confirmation, fill the request
                    // model's username from the local field when it is empty, and run the model's
                    // data annotation validation, where an empty result means valid.
                    if ((App.IsBrandJALTARIX||App.IsBrandBelmeTo) &&
                        !string.IsNullOrEmpty(dataModel?.BusinessName))
                    {
                        dataModel.UserName = ViewModel.RequestModel.UserName ?? Username.Value;
                        if (string.IsNullOrEmpty(ViewModel.RequestModel.UserName))
                            ViewModel.RequestModel.UserName = dataModel.UserName;
                        dataModel.Password = ViewModel.RequestModel.Password;
                        dataModel.ConfirmPassword = ViewModel.RequestModel.Password;
                        dataModel.AcceptTerms = TermsAndCondition.Value;
                        scValidationResponse = dataModel.Validate();
                    }
                    else
                    {
                        dataModel.UserName = ViewModel.RequestModel.UserName ?? Username.Value;
                        if (string.IsNullOrEmpty(ViewModel.RequestModel.UserName))
                            ViewModel.RequestModel.UserName = dataModel.UserName;
                        dataModel.Password = ViewModel.RequestModel.Password;
                        dataModel.ConfirmPassword = ViewModel.RequestModel.Password;
                        dataModel.AcceptTerms = TermsAndCondition.Value;
                        // Only this branch copies the policy number, last name and date of birth
                        // from dataModel onto the shared request model.
                        ViewModel.RequestModel.PolicyNumber = dataModel.PolicyNumber;
                        ViewModel.RequestModel.LastName = dataModel.LastName;
                        ViewModel.RequestModel.DateOfBirth = dataModel.DateOfBirth;
                        scValidationResponse = dataModel.Validate();
                    }
                }


                var isSuccess = false;

                // From here on the shared register view model holds dataModel as its request.
                _registerVM.RequestModel = dataModel;

                // The feature flag is only queried for the JALTARIX brand; for every other brand
                // useC360 is false without a feature lookup.
                var useC360 = App.IsBrandJALTARIX && await _featureManager.IsEnabledAsync("UseC360WithJALTARIX");

                // Registration is attempted only for the brand without model validation or when
                // that validation returned no results; otherwise isSuccess stays false and the
                // error path below runs.
                if (App.IsBrandEncompass || !scValidationResponse.Any())
                {
                    isSuccess = await _registerVM.RegisterUserAsync(App.Settings.AppName.ToString(), useC360);
                }

                if (isSuccess)
                {
                    LoggingService.LogEvent(LogEventNames.sign_up, addBrandToEventName: true);

                    // The message is sent before navigating, so recipients registered for
                    // LoginMessage receive the username while the login view model is being
                    // restored.
                    WeakReferenceMessenger.Default.Send(new LoginMessage("RegistrationStatusToken")
                    {
                        Success = true,
                        UserName = ViewModel.RequestModel.UserName
                    });
                    await _navigationService.PopPagesBackToViewModel<LoginViewModel>();
                }
                else
                {
                    // Takes only the first message and falls back to an empty string when Messages
                    // is null or has no entries.
                    var errorMessage = _registerVM?.Messages?.Count() > 0 ? _registerVM.Messages[0] : string.Empty;

                    // Errors are matched by substring: a username conflict is replaced with fixed
                    // text, a password message goes on both password fields, and any other text
                    // goes under the username.
                    if (errorMessage.Contains("Username already exists"))
                    {
                        Username.ForceError("The username you entered is already in use. Please choose another username.");
                    }
                    else if (errorMessage.Contains("Password is invalid"))
                    {
                        Password.Item1.ForceError(errorMessage);
                        Password.Item2.ForceError(errorMessage);
                    }
                    else
                    {
                        // With no message from the register view model, a generic error is shown
                        // and a synthetic exception is logged so the failure is still recorded.
                        if (string.IsNullOrEmpty(errorMessage))
                        {
                            Username.ForceError(AppResources.UnexpectedErrorOccured);

                            var exception = new Exception("Shared Client did not return a reason for registration failure");

                            LoggingService.LogException(exception);
                        }
                        else
                        {
                            Username.ForceError(errorMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the copy, the feature lookup, the register call or navigation
                // are logged and swallowed, so the user sees no field error for them.
                LoggingService.LogException(ex);
            }
        }
    }


    /// <summary>
    /// Replaces the complexity list on the shared request model with three hint entries, one for
    /// each username requirement label.
    /// </summary>
    void FillUserNameComplexity()
    {
        RegisterRequestModel model = ViewModel.RequestModel;
        model.UserNameComplexity = new ObservableCollection<ComplexityValidation>
                    {
                        new ComplexityValidation { Description=AppResources.AtLeast5CharactersLabel },
                        new ComplexityValidation { Description=AppResources.AtLeastOneLetterLabel },
                        new ComplexityValidation { Description=AppResources.LettersAndNumbersLabel }
                    };
    }

    #endregion
}
