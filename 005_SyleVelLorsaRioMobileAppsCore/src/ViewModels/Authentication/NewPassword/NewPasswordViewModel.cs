/*
 * Runs the final step of a password reset: it takes a reset request from navigation data, checks a
 * new password against a confirmation, submits it, and moves the user on based on the result. Init
 * must run before SaveCommand does, because it supplies the request object and adds the validation
 * rules. The new password is read from the child PasswordViewModel, while the confirmation is the
 * second item of the Password pair. The outcome is sent as a LoginMessage through
 * WeakReferenceMessenger. Success pops back to login, a failed response opens the
 * unrecognized-user screen, and exceptions end in a one-button popup.
 */
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;
using ReactiveUI;
using System.Reactive;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword
{
    /// <summary>
    /// View model for the password reset screen.
    /// </summary>
    public class NewPasswordViewModel : BaseViewModel
    {
        private readonly IMessagingCenterWrapper _messagingCenter;
        private readonly IResetPasswordService _resetPasswordService;
        private readonly IAccountLookupService _accountLookupService;
        private ReactiveCommand<Unit, Unit>? _saveCommand;
        private ReactiveCommand<Unit, Unit>? _cancelCommand;
        /// <summary>
        /// Assigned only in Init from the navigation data; its Password is filled in just before
        /// the request is sent.
        /// </summary>
        private ResetPasswordRequestModel _resetPasswordDTO;
        /// <summary>
        /// The child view model whose RequestModel.Password is the source of the new password on
        /// each save attempt.
        /// </summary>
        private IResetPasswordViewModel? _passwordViewModel;

        /// <summary>
        /// Gets or sets the validatable pair for the user's password.
        /// </summary>
        public ValidatablePair<string> Password
        {
            get => _password;
            set
            {
                // Raising PropertyChanged only when the value actually changes; the other
                // properties below use the same pattern.
                if (Equals(_password, value))
                {
                    return;
                }

                _password = value;
                this.RaisePropertyChanged(nameof(Password));
            }
        }

        /// <summary>
        /// Gets or sets the command to save the new password.
        /// </summary>
        public ReactiveCommand<Unit, Unit>? SaveCommand
        {
            get => _saveCommand;
            set
            {
                if (Equals(_saveCommand, value))
                {
                    return;
                }

                _saveCommand = value;
                this.RaisePropertyChanged(nameof(SaveCommand));
            }
        }

        /// <summary>
        /// Gets or sets the command to cancel the password update process and return to the login screen.
        /// </summary>
        public ReactiveCommand<Unit, Unit>? CancelCommand
        {
            get => _cancelCommand;
            set
            {
                if (Equals(_cancelCommand, value))
                {
                    return;
                }

                _cancelCommand = value;
                this.RaisePropertyChanged(nameof(CancelCommand));
            }
        }

        /// <summary>
        /// Gets or sets the view model for the password input field.
        /// </summary>
        public IResetPasswordViewModel? PasswordViewModel
        {
            get => _passwordViewModel;
            set
            {
                if (Equals(_passwordViewModel, value))
                {
                    return;
                }

                _passwordViewModel = value;
                this.RaisePropertyChanged(nameof(PasswordViewModel));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewPasswordViewModel"/> class.
        /// </summary>
        /// <param name="resetPasswordService">The reset password service.</param>
        /// <param name="accountLookupService">The account lookup service.</param>
        /// <param name="logger">The logging service.</param>
        /// <param name="essentials">The essentials wrapper service.</param>
        /// <param name="popupHelper">The popup helper service.</param>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="messagingCenter">The messaging center wrapper.</param>
        /// <param name="networkServices">The network connectivity checks service.</param>
        public NewPasswordViewModel(IResetPasswordService resetPasswordService, IAccountLookupService accountLookupService, ILoggingService logger, IEssentialsWrapper essentials, IPopUpHelper popupHelper, INavigationService navigationService, IMessagingCenterWrapper messagingCenter, IConnectivityChecks networkServices)
        : base(logger, essentials, popupHelper, navigationService, messagingCenter, networkServices)
        {
            _messagingCenter = messagingCenter;
            _resetPasswordService = resetPasswordService;
            _accountLookupService = accountLookupService;
            UseGenericHeader = true;
            // Both commands are created once here, so bindings can reach them before Init has run.
            SaveCommand = ReactiveCommand.CreateFromTask(ValidateAndSave);
            CancelCommand = ReactiveCommand.CreateFromTask(CancelProcessAndGotoLogin);
            // AreFieldsValid and ValidateAndSave dereference this with the null-forgiving
            // operator, so this resolution must yield an instance.
            PasswordViewModel = this.Service<IResetPasswordViewModel>();
        }

        /// <summary>
        /// Initialized at construction, so Password is never null when AddValidationRules or
        /// AreFieldsValid use it.
        /// </summary>
        private ValidatablePair<string> _password = new();

        /// <summary>
        /// Initializes the view model with the given navigation data.
        /// </summary>
        /// <param name="initData">The navigation model containing initialization data.</param>
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            // Data must be a ResetPasswordRequestModel; any other type throws here, before the
            // validation rules are added.
            _resetPasswordDTO = (ResetPasswordRequestModel)initData.Data;
            AddValidationRules();
        }

        private async Task CancelProcessAndGotoLogin()
        {
            // Pops back to the existing login page without sending any LoginMessage.
            await _navigationService.PopPagesBackToViewModel<LoginViewModel>();
        }

        private void AddValidationRules()
        {
            // The mismatch rule sits on the pair itself, while the required and length rules sit
            // on each item separately.
            Password.Validations.Add(new MatchPairValidationRule<string> { ValidationMessage = AppResources.PasswordConfirmPasswordMismatch });
            Password.Item1.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppResources.NewPasswordRequiredError });
            Password.Item2.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppResources.ConfirmPasswordRequired });
            // The length rule has an empty message, so a password outside 12 to 16 characters
            // fails validation without adding rule text; for example, an 11-character entry is
            // rejected.
            Password.Item1.Validations.Add(new IsLenghtValidRule<string> { ValidationMessage = string.Empty, MaximumLength = 16, MinimumLength = 12 });
            Password.Item2.Validations.Add(new IsLenghtValidRule<string> { ValidationMessage = string.Empty, MaximumLength = 16, MinimumLength = 12 });
        }

        private bool AreFieldsValid()
        {
            // Item1 is refreshed from the child view model on every check, while Item2 keeps
            // whatever value it already holds.
            Password.Item1.Value = PasswordViewModel!.RequestModel.Password;

            var result = Password.Validate();

            // When validation fails and the two values differ, for example "abcdefghijkl" against
            // "abcdefghijkm", the mismatch text is forced onto the confirmation field. The
            // Contains check keeps it from being added twice. The result stays false either way.
            if (!result && Password.Item2.Value != Password.Item1.Value && !Password.Item2.Errors.Contains(AppResources.PasswordConfirmPasswordMismatch))
                Password.Item2.ForceError(AppResources.PasswordConfirmPasswordMismatch);

            return result;
        }

        private async Task ValidateAndSave()
        {
            try
            {
                if (!AreFieldsValid())
                {
                    return;
                }

                // The request only receives the password after validation has passed.
                _resetPasswordDTO!.Password = PasswordViewModel!.RequestModel.Password!;

                GenericResponse response = await ApiInvoker<GenericResponse>(_resetPasswordService.ResetPasswordAsync(_resetPasswordDTO));
                if (response.Successful)
                {
                    // Receivers registered under this token get the success flag and the new
                    // password.
                    WeakReferenceMessenger.Default.Send(new LoginMessage("PasswordUpdateStatusToken") { Success = true, Password = _resetPasswordDTO.Password });
                }
                else
                {
                    // The failure message carries no password.
                    WeakReferenceMessenger.Default.Send(new LoginMessage("PasswordUpdateStatusToken") { Success = false });
                    // On a failed response the user is sent to the unrecognized-user screen. The
                    // return skips the pop back to login below.
                    await _navigationService.PushViewModel<UserIdNotRecognizedViewModel>(true, false, false);
                    return;
                }
                await _navigationService.PopPagesBackToViewModel<LoginViewModel>();
            }
            catch (Exception ex)
            {
                // An exception from validation, the request or navigation is logged and followed
                // by a generic one-button popup; it is not rethrown, so the command completes
                // normally.
                LoggingService.LogException(ex, when: null, showAlert: true);
                Console.WriteLine(ex);
                await _popupHelper.ShowPopup(new PopUpConfigModel()
                {
                    Title = "Error Occured",
                    Description = "An Unexpected Error Occured Please Try Again Later",
                    DescriptionTextType = TextType.Text,
                    ButtonMode = Constants.PopUpButtonMode.OneButton,
                    AcceptAction = HidePopup,
                    AcceptButtonTitle = "Ok",
                    AllowBackgroundTapToClose = true
                }).ConfigureAwait(false);
            }
        }
    }
}
