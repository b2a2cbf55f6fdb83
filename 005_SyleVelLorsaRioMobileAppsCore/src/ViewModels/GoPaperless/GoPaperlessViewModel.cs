/*
 * Drives the paperless billing sign-up screen, where the user confirms an email address, ticks an
 * acknowledgement and submits. Init records which view model opened the page, seeds the email from
 * the navigation data and adds the rules; on failure it switches the page to its error layout.
 * Submission validates both fields, then enrolls and/or confirms through the shared paperless
 * enrollment view model, depending on the policy flags. On success it updates a changed email,
 * clears the network cache, refreshes the e-sign status, sets two app-wide flags and leaves the
 * page. NavigateOffPage serves both a successful submit and the No Thanks command.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;
using System.Reactive;
using SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless
{
    public class GoPaperlessViewModel : PolicyBaseViewModel
    {
        private readonly StateManagerContainer _state;
        private readonly IPopUpHelper _popUpHelper;

        #region Services
        private readonly IUpdateEmailAddressService _updateEmailAddressService;

        #endregion
        #region Observable Properties
        /// <summary>
        /// Performs the enrollment and confirmation calls. It is resolved from the service locator
        /// in the constructor and used by ExecuteSubmission.
        /// </summary>
        public IPaperlessEnrollmentViewModel _paperlessEnrollmentViewModel
        {
            get { return _paperlessEnrollment; }
            set
            {
                if (Equals(_paperlessEnrollment, value))
                {
                    return;
                }

                _paperlessEnrollment = value;
                this.RaisePropertyChanged(nameof(_paperlessEnrollmentViewModel));
            }
        }
        private IPaperlessEnrollmentViewModel _paperlessEnrollment;

        /// <summary>
        /// Gets or sets the field that holds the acknowledgement value
        /// </summary>
        public ValidatableObject<bool> Acknowledgement
        {
            get { return _acknowledgement; }
            set
            {
                if (Equals(_acknowledgement, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _acknowledgement, value);
                this.RaisePropertyChanged(nameof(Acknowledgement));
            }
        }
        /// <summary>
        /// Must be true before a submission goes ahead; the rule is added in AddValidationRules.
        /// </summary>
        private ValidatableObject<bool> _acknowledgement;

        /// <summary>
        /// Gets or sets the field that holds the email address value
        /// </summary>
        public ValidatableObject<string> EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (Equals(_emailAddress, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _emailAddress, value);
                this.RaisePropertyChanged(nameof(EmailAddress));
            }
        }
        private ValidatableObject<string> _emailAddress;
        #endregion

        #region Commands

        public ReactiveCommand<Unit, Unit> WebsiteLinkCommand
        {
            get { return _websiteLinkCommand; }
            set
            {
                if (Equals(_websiteLinkCommand, value))
                {
                    return;
                }

                _websiteLinkCommand = value;
                this.RaisePropertyChanged(nameof(WebsiteLinkCommand));
            }
        }

        public ReactiveCommand<Unit, Unit> SubmitCommand
        {
            get { return _submitCommand; }
            set
            {
                if (Equals(_submitCommand, value))
                {
                    return;
                }

                _submitCommand = value;
                this.RaisePropertyChanged(nameof(SubmitCommand));
            }
        }

        public ReactiveCommand<Unit, Unit> NoThanksCommand
        {
            get { return _noThanksCommand; }
            set
            {
                if (Equals(_noThanksCommand, value))
                {
                    return;
                }

                _noThanksCommand = value;
                this.RaisePropertyChanged(nameof(NoThanksCommand));
            }
        }

        /// <summary>
        /// Retry only sets PageState back to None so the regular layout shows again. It does not
        /// rerun Init.
        /// </summary>
        public Microsoft.Maui.Controls.Command PageRetryCommand { get; }

        /// <summary>
        /// Computed from brand and policy flags in AddValidationRules.
        /// </summary>
        public bool HideGoPaperlessMessaging
        {
            get { return _hideGoPaperlessMessaging; }
            set
            {
                if (_hideGoPaperlessMessaging == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _hideGoPaperlessMessaging, value);
                this.RaisePropertyChanged(nameof(HideGoPaperlessMessaging));
            }
        }
        private bool _hideGoPaperlessMessaging;

        #endregion

        /// <summary>
        /// Caller name from the navigation data. NavigateOffPage switches on it to choose the
        /// destination, and it stays null if base.Init throws first.
        /// </summary>
        private string _callingViewModel;
        private ReactiveCommand<Unit, Unit> _websiteLinkCommand;
        private ReactiveCommand<Unit, Unit> _submitCommand;
        private ReactiveCommand<Unit, Unit> _noThanksCommand;

        public GoPaperlessViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p,
            INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
            : base(l, essentials, p, n, m, c, idc)
        {
            _state = Service<StateManagerContainer>();
            _popUpHelper = p;
            _updateEmailAddressService = Service<IUpdateEmailAddressService>();
            _paperlessEnrollmentViewModel = Service<IPaperlessEnrollmentViewModel>();
            EmailAddress = new ValidatableObject<string>();
            Acknowledgement = new ValidatableObject<bool>();

            // The URL is parsed only when the command runs, so a malformed setting throws
            // UriFormatException at that point, not at construction.
            WebsiteLinkCommand = ReactiveCommand.CreateFromTask(() => essentials.OpenBrowser(new Uri(AppSettings.GoPaperlessUrl)));
            SubmitCommand = ReactiveCommand.CreateFromTask(ExecuteSubmission);
            NoThanksCommand = ReactiveCommand.CreateFromTask(NavigateOffPage);
            PageRetryCommand = new Microsoft.Maui.Controls.Command(() => PageState = CommunityToolkit.Maui.Converters.LayoutState.None);
        }

        public override async Task Init(NavModel initData)
        {
            bool initFailed = false;
            try
            {
                await base.Init(initData);
                _callingViewModel = initData.Caller;
                UseGenericHeader = true;
                // Init expects the current email address as a string in the data.
                var email = (string)initData.Data;
                // Data must be a string or null. Any other type throws InvalidCastException, and
                // the catch below moves the page into its error layout.
                EmailAddress.Value = email;
                AddValidationRules();
            }
            catch (Exception)
            {
                // The finally block leaves the Error state set here in place.
                initFailed = true;
                PageState = CommunityToolkit.Maui.Converters.LayoutState.Error;
            }
            finally
            {
                if (!initFailed)
                    PageState = CommunityToolkit.Maui.Converters.LayoutState.None;
            }           
        }

        private async Task ExecuteSubmission()
        {
            // // validate that the fields are not null or empty
            if (AreFieldsValid())
            {
                // Starts false, so a policy that can neither enroll nor has pending consent goes
                // straight to the error popup.
                bool isEnrollmentSuccessful = false;

                // GetValueOrDefault treats a missing flag as false, so enrollment is attempted
                // only when the policy explicitly allows it.
                if (Policy.Flags.CanEnrollInPaperlessBilling.GetValueOrDefault())
                {
                    if (Policy is HouseholdPolicyModel)
                    {
                        // Only household policies store the chosen address in session under this
                        // key before enrolling. Other policy types skip this step.
                        await _stateManagerContainer.Session.SetAsync("PaperlessEmailAddressUpdatedValue",EmailAddress.Value);
                    }
                    isEnrollmentSuccessful = await _paperlessEnrollmentViewModel.EnrollAsync();
                }

                // Confirmation runs after a successful enrollment or when consent is already
                // pending, and its result replaces the enrollment result. Example: CanEnroll false
                // and pending true skips EnrollAsync and goes straight to ConfirmAsync.
                if (isEnrollmentSuccessful || Policy.Flags.IsPaperlessBillingConsentPending.GetValueOrDefault())
                {
                    // The busy flag on the shared enrollment view model is reset between the two
                    // calls.
                    _paperlessEnrollmentViewModel.IsBusy = false;
                    isEnrollmentSuccessful = await _paperlessEnrollmentViewModel.ConfirmAsync();
                }

                if (isEnrollmentSuccessful)
                {
                    // This is an ordinal, case-sensitive string comparison, so an address that
                    // differs from the stored one only in letter case still triggers an update
                    // request.
                    if (EmailAddress.Value != Policy.ContactInformation.EmailAddress)
                    {
                        UpdateEmailAddressRequestModel requestModel = new()
                        {
                            EmailAddress = EmailAddress.Value,
                            PolicyNumber = Policy.PolicyNumber
                        };

                        await _updateEmailAddressService.UpdateEmailAddressAsync(requestModel);
                    }
                    // The cache clearing, the e-sign status refresh and both app flags all
                    // complete before navigation. RebuildNotifications runs only after the page
                    // has been left.
                    await _networkCache.ClearAllCache();

                    await GetESignStatusAsync(Policy.PolicyId);

                    SyleVel.LorsaRio.Maui.App.ShouldCheckESign = true;
                    SyleVel.LorsaRio.Maui.App.ShouldResetMenu = true;
                    await NavigateOffPage();

                    await RebuildNotifications();
                }
                else
                {
                    ShowErrorPopup();
                }
            }
        }

        private async Task NavigateOffPage()
        {
            // Both known callers pop to the tab root. Any other caller, including a null name,
            // pushes the dashboard instead.
            switch (_callingViewModel)
            {
                case "HamburgerMenuViewModel":
                    await _navigationService.PopToTabRoot();
                    break;
                case "NotificationDetailViewModel":
                    await _navigationService.PopToTabRoot();
                    break;
                default:
                    await _navigationService.PushViewModel<DashboardViewModel>();
                    break;
            }
        }

        private void ShowErrorPopup(string title = "An Error occurred, while processing your submission")
        {
            // The popup call is not awaited, so ExecuteSubmission finishes while it is still
            // showing. Background taps are disabled, which leaves OK as the only way out: it
            // navigates to the dashboard and then hides the popup.
            _popUpHelper.ShowPopup(new PopUpConfigModel
            {
                Title = title,
                Description = "Click 'OK' to navigate to the dashboard.",
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = () =>
                {
                    _navigationService.NavigateToDashboard();
                    HidePopup();
                },
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = false
            });
        }

        /// <summary>
        /// Add validation rules to each validatable field
        /// </summary>
        private void AddValidationRules()
        {
            EmailAddress.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = AppResources.InvalidEmailAddressError });
            EmailAddress.Validations.Add(new IsValidEmailRule<string> { ValidationMessage = AppResources.InvalidEmailAddressError });
            // The email must be non-empty, well formed and between 5 and 50 characters long. All
            // three rules share the same message.
            EmailAddress.Validations.Add(new IsLenghtValidRule<string> { ValidationMessage =  AppResources.InvalidEmailAddressError, MaximumLength = 50, MinimumLength = 5 });
            Acknowledgement.Validations.Add(new IsValueTrueRule<bool> { ValidationMessage = AppResources.AcknowledgementNotAcceptedError});

            // Either of the two brand flags counts.
            bool isJALTARIXBrand = SyleVel.LorsaRio.Maui.App.IsBrandEncompass || SyleVel.LorsaRio.Maui.App.IsBrandJALTARIX360;
            bool isEnrollable = Policy?.Flags?.CanEnrollInPaperlessBilling ?? false;
            bool isPendingConsent = Policy?.Flags?.IsPaperlessBillingConsentPending ?? false;

            // True only when the brand matches, the policy cannot enroll and consent is pending.
            // Example: a matching brand with CanEnroll false and pending true gives true. A null
            // Policy or missing flags make both flags false, so the result is false.
            HideGoPaperlessMessaging = (isJALTARIXBrand && !isEnrollable) && isPendingConsent;
        }

        /// <summary>
        /// Validation check to see if fields have value
        /// </summary>
        /// <returns>The validated fields</returns>
        private bool AreFieldsValid()
        {
            // The acknowledgement is validated first into a local variable, so both fields are
            // always checked even when the email fails. Inside the && on the right, it would be
            // skipped whenever the email check returned false.
            var validations = Acknowledgement.Validate();
            return EmailAddress.Validate() && validations;
        }
    }
}
