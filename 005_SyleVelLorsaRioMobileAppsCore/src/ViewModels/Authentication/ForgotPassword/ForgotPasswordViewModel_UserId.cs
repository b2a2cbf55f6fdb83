/*
 * Second step of the forgot-password flow for policies linked to more than one account. It
 * receives the RegisterRequestModel pushed by ForgotPasswordViewModel, asks for a user id, and
 * sends the stored details with that id to the shared register view model for validation. On
 * success it pushes NewPasswordViewModel with the same details; on failure it shows the
 * tap-to-call box. Init must run before the command, since Navigate reads the model that Init
 * stores.
 */
using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Maui;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword
{
    public class ForgotPasswordViewModel_UserId : ForgotPasswordViewModel
    {
        private RegisterRequestModel _resetPasswordRequest;
        private ReactiveCommand<Unit, Unit> _userIdResetPasswordButtonText;
        private bool _displayTapToCall;
        /// <summary>
        /// The base class keeps these dependencies in private fields, so this class holds its own
        /// references to the same injected instances.
        /// </summary>
        private readonly IRegisterViewModel _registerVM;
        private readonly IFeatureChecker _featureManager;

        /// <summary>
        /// Only Init sets this; it holds what the previous page entered, and Navigate reads it.
        /// </summary>
        public RegisterRequestModel _resetPasswordDTO
        {
            get => _resetPasswordRequest;
            private set
            {
                if (Equals(_resetPasswordRequest, value))
                {
                    return;
                }
                _resetPasswordRequest = value;
                this.RaisePropertyChanged(nameof(_resetPasswordDTO));
            }
        }

        public ReactiveCommand<Unit, Unit> UserIDResestPasswordCommand
        {
            get => _userIdResetPasswordButtonText;
            set
            {
                if (Equals(_userIdResetPasswordButtonText, value))
                {
                    return;
                }
                _userIdResetPasswordButtonText = value;
                this.RaisePropertyChanged(nameof(UserIDResestPasswordCommand));
            }
        }

        public bool DisplayTapToCallBox
        {
            get => _displayTapToCall;
            set
            {
                if (_displayTapToCall == value)
                {
                    return;
                }

                _displayTapToCall = value;
                this.RaisePropertyChanged(nameof(DisplayTapToCallBox));
            }
        }

        public ForgotPasswordViewModel_UserId
        (
            IRegisterViewModel reg,
            IResetPasswordService pass,
            IFeatureChecker f,
            IPolicyTypeService pt,
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c
        ) : base(reg, pass, f, pt, l, essentials, p, n, m, c)
        {
            UseGenericHeader = true;
            _registerVM = reg;
            _featureManager = f;
            // The page binds to this command; the base ResetPasswordCommand still exists but
            // belongs to the first step.
            UserIDResestPasswordCommand = ReactiveCommand.CreateFromTask(ValidateAndNavigate);
        }

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            // The cast throws if the navigation data is any other type; the first page always
            // pushes a RegisterRequestModel.
            _resetPasswordDTO = (RegisterRequestModel)initData.Data;
        }

        public async Task ValidateAndNavigate()
        {
            // The UserId rule (required field) is added by the inherited AddValidationRules during
            // base.Init.
            if (UserId.Validate())
            {
                await Navigate(UserId.Item1.Value);
            }
        }

        private async Task Navigate(string username = "")
        {
            // Fields the previous page did not fill stay at their defaults: a CV request has no
            // last name or birth date, and a regular one has no business name or zip code.
            _registerVM.RequestModel = new RegisterRequestModel
            {
                PolicyNumber = _resetPasswordDTO.PolicyNumber,
                LastName = EntryFormatHelper.UndoSmartPunctuation(_resetPasswordDTO.LastName),
                DateOfBirth = _resetPasswordDTO.DateOfBirth,
                UserName = EntryFormatHelper.UndoSmartPunctuation(username),
                BusinessName = EntryFormatHelper.UndoSmartPunctuation(_resetPasswordDTO.BusinessName),
                ZipCode = _resetPasswordDTO.ZipCode,
                PolicyType = _resetPasswordDTO.PolicyType
            };

            // Uses the same brand-and-flag rule as the first page, so both steps validate against
            // the same backend path.
            var useC360 = App.IsBrandJALTARIX && await _featureManager.IsEnabledAsync("UseC360WithJALTARIX");
            var isValid = await _registerVM.ValidateRegistrationInfoAsync(App.Settings.AppName.ToString(), useC360);
            if (isValid)
            {
                // Built from RequestModel, so the new-password page gets exactly the values that
                // passed validation, including the user id.
                await _navigationService.PushViewModel<NewPasswordViewModel>(new ResetPasswordRequestModel
                {
                    PolicyNumber = _registerVM.RequestModel.PolicyNumber,
                    LastName = EntryFormatHelper.UndoSmartPunctuation(_registerVM.RequestModel.LastName),
                    DateOfBirth = _registerVM.RequestModel.DateOfBirth,
                    UserName = EntryFormatHelper.UndoSmartPunctuation(_registerVM.RequestModel.UserName),
                    PolicyType = _registerVM.RequestModel.PolicyType,
                    BusinessName = EntryFormatHelper.UndoSmartPunctuation(_registerVM.RequestModel.BusinessName),
                    ZipCode = _registerVM.RequestModel.ZipCode
                });
            }
            else
            {
                // On failure this step shows the tap-to-call box; it does not copy the register
                // view model's messages.
                DisplayTapToCallBox = true;
            }
        }
    }
}
