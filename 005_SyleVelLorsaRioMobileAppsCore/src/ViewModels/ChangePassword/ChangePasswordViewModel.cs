/*
 * Lets the user enter a new password twice and, once both entries pass their rules and match,
 * sends it with the reset request handed over at navigation. Init must run before the Done
 * command, because it stores that request model and adds the rules. The Done command runs
 * ValidateAndSave, which reports the outcome over the messaging center and then returns to the
 * login screen. If anything throws, the exception is logged, an error popup is shown and the page
 * stays open.
 */
using System.Reactive;
using ReactiveUI;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using LoginViewModel = SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login.LoginViewModel;
using SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.ChangePassword
{
    /// <summary>
    /// View Model for the change password screen
    /// </summary>
    public class ChangePasswordViewModel :PolicyBaseViewModel
    {
        #region Fields

        private readonly IMessagingCenterWrapper _messagingCenter;
        private readonly IResetPasswordService _resetPasswordService;
        private readonly ILoginService _loginService;
        private ReactiveCommand<Unit, Unit> _doneCommand;
        /// <summary>
        /// Request model received in Init. ValidateAndSave writes the trimmed new password into
        /// this same object before sending it, so a retry overwrites the earlier value.
        /// </summary>
        private ResetPasswordRequestModel _resetPasswordDTO;
        #endregion

        #region Commands
        /// <summary>
        /// Gets or sets the Done command.
        /// </summary>
        public ReactiveCommand<Unit, Unit> DoneCommand
        {
            get { return _doneCommand; }
            set
            {
                if (Equals(_doneCommand, value))
                {
                    return;
                }

                _doneCommand = value;
                this.RaisePropertyChanged(nameof(DoneCommand));
            }
        }
        #endregion

        #region Observeable properties

        public ValidatablePair<string> Password
        {
            get { return _password; }
            set
            {
                if (Equals(_password, value))
                {
                    return;
                }

                _password = value;
                this.RaisePropertyChanged(nameof(Password));
            }
        }
        /// <summary>
        /// Item1 holds the new password and Item2 its confirmation; the pair itself carries the
        /// rule that the two must match.
        /// </summary>
        private ValidatablePair<string> _password = new ValidatablePair<string>();
        #endregion

        #region Constructors

        public ChangePasswordViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, 
                                       IConnectivityChecks c, IDCardService idc) 
            : base(l, essentials, p, n, m, c, idc)
        {
            Title = "Change Password";

            _messagingCenter = Service<IMessagingCenterWrapper>();
            _loginService = Service<ILoginService>();
            _resetPasswordService = Service<IResetPasswordService>();

            UseGenericHeader = true;
            // CreateFromTask makes ReactiveUI report the command as not executable while a save is
            // running, so a second tap cannot start a parallel request.
            DoneCommand = ReactiveCommand.CreateFromTask(ValidateAndSave);
        }

        /// <summary>
        /// Handles the logic for initializing this page
        /// </summary>
        /// <returns>The asyc method</returns>
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            // Data must be a ResetPasswordRequestModel. Any other type throws InvalidCastException
            // here, outside ValidateAndSave's catch. Each Init call appends another full set of
            // rules to the same fields.
            _resetPasswordDTO = (ResetPasswordRequestModel)initData.Data;
            AddValidationRules();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Validates and if successfull saves the password to the server
        /// </summary>
        private async Task ValidateAndSave()
        {
            try
            {
                // When validation fails nothing else happens: no request is sent and no navigation
                // takes place.
                if (AreFieldsValid())
                {
                    // Only the first field's value is sent, with leading and trailing spaces
                    // removed. The same trimmed string is what gets broadcast on success.
                    _resetPasswordDTO.Password = Password.Item1.Value.Trim();

                    var response = await ApiInvoker(_resetPasswordService.ResetPasswordAsync(_resetPasswordDTO));

                    if (response.Successful)
                    {
                        // Subscribers on this token get the new password and true; on failure they
                        // get an empty string and false. In both cases the page then pops back to
                        // the login view model.
                        _messagingCenter.Send(this, "PasswordUpdateStatusToken", Tuple.Create(_resetPasswordDTO.Password, true));
                    }
                    else
                    {
                        _messagingCenter.Send(this, "PasswordUpdateStatusToken", Tuple.Create(string.Empty, false));
                    }
                    await _navigationService.PopPagesBackToViewModel<LoginViewModel>();
                }
              
            }
            catch (Exception ex)
            {
                // Exceptions from the API call, the message send or the navigation all end here.
                // The page is not popped, so the user can try again.
                LoggingService.LogException(ex);
                await _popupHelper.ShowPopup(new PopUpConfigModel { Title = "Error Occured", Description = "An Unexpected Error Occured Please Try Again Later", 
                                                                    DescriptionTextType = Microsoft.Maui.TextType.Text, ButtonMode = Constants.PopUpButtonMode.OneButton,
                                                                    AcceptAction = HidePopup, AcceptButtonTitle ="Ok", AllowBackgroundTapToClose = true }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Add the validation rules to each validatable property
        /// </summary>
        private void AddValidationRules()
        {
            Password.Item1.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = Resources.AppResources.NewPasswordRequiredError });
            // With these settings each field must hold between 12 and 16 characters. The mismatch
            // rule sits on the pair, not on either field.
            Password.Item1.Validations.Add(new IsLenghtValidRule<string>{ValidationMessage = Resources.AppResources.NewPasswordRequiredError, MaximumLength = 16, MinimumLength = 12});
            Password.Item2.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Confirm password required" });
            Password.Item2.Validations.Add(new IsLenghtValidRule<string>{ValidationMessage = Resources.AppResources.NewPasswordRequiredError, MaximumLength = 16, MinimumLength = 12});
            Password.Validations.Add(new MatchPairValidationRule<string> { ValidationMessage = Resources.AppResources.PasswordConfirmPasswordMismatch });
        }

        /// <summary>
        /// Indicates whether or not the validatables are valid
        /// </summary>
        /// <returns>Boolean</returns>
        private bool AreFieldsValid()
        {
            return Password.Validate();
        }
        #endregion
    }
}
