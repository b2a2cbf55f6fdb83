/*
 * Collects a new password and its confirmation, validates them, and on success writes the trimmed
 * password into the reset request model received as navigation data, clears every field and shows
 * a success alert that a timer hides five seconds later. Init must run before SaveCommand
 * executes, because it stores the request model and registers the rules AreFieldsValid depends on.
 * Two validatable pairs are used: Password holds the new password and a second entry, and
 * PasswordConfirmValidatable is refilled from Password.Item2 and PasswordConfirm right before
 * validation. Any exception while saving is logged to the console and shown as a generic
 * one-button popup.
 */
using System;
using System.Reactive;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Timer = System.Timers.Timer;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ChangePassword;

public class ChangePasswordViewModel : PolicyBaseViewModel
{
    private readonly IMessagingCenterWrapper _messagingCenter;
    private readonly IResetPasswordService _resetPasswordService;
    private readonly IAccountLookupService _accountLookupService;
    /// <summary>
    /// Item1 is the new password and Item2 the second entry; both get required and 12 to 16 length
    /// rules plus a pair-level mismatch rule.
    /// </summary>
    private ValidatablePair<string> password = new ValidatablePair<string>();
    public ValidatablePair<string> Password
    {
        get => password;
        set
        {
            if (Equals(password, value)) return;
            password = value;
            this.RaisePropertyChanged(nameof(Password));
        }
    }
    private ValidatablePair<string> passwordConfirmValidatable = new ValidatablePair<string>();
    public ValidatablePair<string> PasswordConfirmValidatable
    {
        get => passwordConfirmValidatable;
        set
        {
            if (Equals(passwordConfirmValidatable, value)) return;
            passwordConfirmValidatable = value;
            this.RaisePropertyChanged(nameof(PasswordConfirmValidatable));
        }
    }

    /// <summary>
    /// Fody generates the change notification for this property.
    /// </summary>
    [Reactive]
    public string PasswordConfirm { get; set; }

    ReactiveCommand<Unit, Unit> _saveCommand;
    public ReactiveCommand<Unit, Unit> SaveCommand
    {
        get => _saveCommand;
        set
        {
            if (Equals(_saveCommand, value)) return;
            _saveCommand = value;
            this.RaisePropertyChanged(nameof(SaveCommand));
        }
    }

    private ResetPasswordRequestModel _resetPasswordDTO;
    private Timer timer;

    public ChangePasswordViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
    {
        _messagingCenter = Service<IMessagingCenterWrapper>();
        _resetPasswordService = Service<IResetPasswordService>();
        _accountLookupService = Service<IAccountLookupService>();

        UseGenericHeader = false;
        Title = AppResources.ChangePasswordTitle;

        // The command runs ValidateAndSave asynchronously; that method catches its own exceptions.
        SaveCommand = ReactiveCommand.CreateFromTask(ValidateAndSave);
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);

        // initData.Data must be a ResetPasswordRequestModel, or the cast throws.
        _resetPasswordDTO = (ResetPasswordRequestModel)initData.Data;
        // Rules are appended, not replaced, so each Init call adds another set.
        AddValidationRules();
    }

    private async Task ValidateAndSave()
    {
        try
        {
            if (AreFieldsValid())
            {
                _resetPasswordDTO.Password = Password.Item1.Value.Trim();
                // Fields are cleared after the password is copied so the entered values do not
                // stay in the form.
                Password.Item1.Value = string.Empty;
                Password.Item2.Value = string.Empty;
                PasswordConfirmValidatable.Item1.Value = string.Empty;
                PasswordConfirmValidatable.Item2.Value = string.Empty;
                PasswordConfirm = string.Empty;

                //hide the alert after 5 seconds
                this.timer = new Timer
                {
                    Interval = 5000
                };
                this.timer.Elapsed += this.OnTimedEvent;

                AlertMessage = AppResources.SuccessfulPasswordUpdatedMessage;
                IsSuccessAlertMessage = true;
                ShowAlertMessage = true;

                // Started after the alert flags are set, so the five-second window begins once the
                // alert is visible.
                this.timer.Start();
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            
            // ConfigureAwait(false) lets the rest of this method resume off the UI context.
            await _popupHelper.ShowPopup(new PopUpConfigModel()
            {
                Title = "Error Occured",
                Description = "An Unexpected Error Occured Please Try Again Later",
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = HidePopup,
                AcceptButtonTitle = "Ok",
                AllowBackgroundTapToClose = true
            }).ConfigureAwait(false);
        }
    }

    private void AddValidationRules()
    {
        Password.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppResources.NewPasswordRequiredError,
        });

        // Accepts 12 to 16 characters, with the same message as the required rule.
        Password.Item1.Validations.Add(new IsLenghtValidRule<string>
        {
            ValidationMessage = AppResources.NewPasswordRequiredError,
            MaximumLength = 16,
            MinimumLength = 12
        });

        Password.Item2.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = "Confirm password required"
        });

        Password.Item2.Validations.Add(new IsLenghtValidRule<string>
        {
            ValidationMessage = AppResources.NewPasswordRequiredError,
            MaximumLength = 16,
            MinimumLength = 12
        });

        Password.Validations.Add(new MatchPairValidationRule<string>()
        {
            ValidationMessage = AppResources.PasswordConfirmPasswordMismatch
        });

        // This pair's items are filled in AreFieldsValid, so this rule compares the second entry
        // with PasswordConfirm.
        PasswordConfirmValidatable.Validations.Add(new MatchPairValidationRule<string>()
        {
            ValidationMessage = AppResources.PasswordConfirmPasswordMismatch
        });
    }

    private bool AreFieldsValid()
    {
        // Must run before Validate so PasswordConfirmValidatable checks current values.
        PasswordConfirmValidatable.Item1.Value = Password.Item2.Value;
        PasswordConfirmValidatable.Item2.Value = PasswordConfirm;
        // The && short-circuits, so when Password fails, PasswordConfirmValidatable is not
        // validated and keeps its earlier results.
        return Password.Validate() && PasswordConfirmValidatable.Validate();
    }

    //timer
    void OnTimedEvent(Object sender, System.Timers.ElapsedEventArgs e) {
        ShowAlertMessage = false;
        // Stopping keeps the repeating timer from hiding the alert again every five seconds.
        this.timer.Stop();
    }
}
