/*
 * Collects an email address and a confirmation copy, checks them, and sends an email-address
 * update for the current policy along with the signed-in user's identifiers and the policy's phone
 * numbers. Init must run before saving, because it attaches the validation rules that the save
 * path checks. After a successful update, the user is routed in order of priority: to the
 * dashboard if the policy is locked, then to paperless enrollment if it applies, and otherwise to
 * an e-sign check. Failures and exceptions show a one-button popup whose OK action returns to the
 * dashboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ESign;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration
{
    /// <summary>
    /// Relies on the base class for Policy, session state, navigation and popups; this class adds
    /// only the email form and the post-save routing.
    /// </summary>
    public class RegisterEmailViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor through Service&lt;T&gt;, not injected like the other
        /// dependencies.
        /// </summary>
        private readonly IUpdateEmailAddressService _updateEmailAddressService;

        [Reactive]
        public ValidatablePair<string> EmailAddress { get; set; }

        private ReactiveCommand<Unit, Unit> _saveCommand;

        /// <summary>
        /// The setter raises a change notification only when a different command instance is
        /// assigned.
        /// </summary>
        public ReactiveCommand<Unit, Unit> SaveCommand
        {
            get { return _saveCommand; }
            set
            {
                if (Equals(_saveCommand, value))
                    return;

                _saveCommand = value;

                this.RaisePropertyChanged(nameof(SaveCommand));
            }
        }

        public RegisterEmailViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc)
            : base(l, essentials, p, n, m, c, idc)
        {
            // Created here so that Init has a pair to attach rules to; the pair starts without any
            // rules.
            EmailAddress = new ValidatablePair<string>();

            UseGenericHeader = true;

            _updateEmailAddressService = Service<IUpdateEmailAddressService>();

            // CreateFromTask runs the save asynchronously; ExecuteSaveCommand catches its own
            // exceptions, so failures end in the error popup.
            SaveCommand = ReactiveCommand.CreateFromTask(ExecuteSaveCommand);
        }

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            // Runs after base.Init, and each call adds every rule again, so calling Init a second
            // time would stack duplicate rules.
            AddValidationRules();
        }

        private async Task ExecuteSaveCommand()
        {
            try
            {
                // An invalid form ends the save quietly, with no request and no popup.
                if (!AreFieldsValid())
                    return;

                // The session entry is read fresh on every save; if it is absent, user is null and
                // the dereferences below throw, which the catch block answers with the error popup.
                AuthenticatedUserModel user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");

                var phoneNumbers = new List<PhoneNumber>();
                // The null-conditional chain makes the test false when any link is null, so the
                // request then carries an empty list, not null.
                if (Policy?.ContactInformation?.PhoneNumbers?.Count > 0)
                {
                    phoneNumbers = Policy.ContactInformation.PhoneNumbers.Select(m => m.ToBusinessEntity())
                                                     .ToList();
                }
                var response = await _updateEmailAddressService.UpdateEmailAddressAsync(new UpdateEmailAddressRequestModel
                {
                    EmailAddress = EmailAddress.Item1.Value,
                    ConfirmEmailAddress = EmailAddress.Item2.Value,
                    PolicyNumber = user.PolicyNumber,
                    PolicyId = Policy.PolicyId,
                    Username = user.UserName,
                    EmployeeNumber = user.EmployeeNumber,
                    PhoneNumbers = phoneNumbers
                });

                // An unsuccessful response is handled like an exception: it is logged to the
                // console and the error popup is shown.
                if (response.Successful)
                {
                    // A locked policy goes straight to the dashboard and skips both the paperless
                    // step and the e-sign step.
                    if (Policy.Flags.IsLocked)
                    {
                        _navigationService.NavigateToDashboard();
                        return;
                    }
                    // For example, CanEnrollInPaperlessBilling true,
                    // IsPaperlessBillingConsentPending false and PaperlessBillingOptOut false
                    // opens GoPaperless; the same flags with the opt-out set go to CheckEsign.
                    if ((Policy?.Flags?.CanEnrollInPaperlessBilling == true || Policy?.Flags?.IsPaperlessBillingConsentPending == true)
                        && !user.PaperlessBillingOptOut)
                    {
                        // Passes the first of the two entered addresses to the paperless screen.
                        await _navigationService.PushViewModel<GoPaperlessViewModel>(EmailAddress.Item1.Value, true);
                    }
                    else
                    {
                        await CheckEsign(Policy.PolicyId);
                    }
                }
                else
                {
                    Console.WriteLine("Error occurred");
                    ShowErrorPopup();
                }

                user = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[Warning Error occurred]: {ex}");
                ShowErrorPopup();
            }
        }

        public async Task CheckEsign(int policyId)
        {
            var status = await GetESignStatusAsync(policyId);

            // A failed status call, a null value or a signature that is not required all end at
            // the dashboard.
            if (status.Successful && status.Value is not null && status.Value.Required)
            {
                // A required signature without a URL shows the popup with its own title and does
                // not navigate until OK is tapped.
                if (string.IsNullOrWhiteSpace(status.Value.Url))
                {
                    ShowErrorPopup(AppResources.UnableToProcessSigningRequest);
                }
                else
                {
                    await _navigationService.PushViewModel<ESignWebViewModel>(status.Value.Url, true);
                }
            }
            else
            {
                _navigationService.NavigateToDashboard();
            }
        }

        private void ShowErrorPopup(string title = "An Error occurred, while processing your submission")
        {
            // Background taps cannot close the popup, so OK is the only way out, and it always
            // leads to the dashboard.
            _popupHelper.ShowPopup(new PopUpConfigModel()
            {
                Title = title,
                Description = $"Click 'OK' to navigate to the dashboard.",
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = () =>
                {
                    _navigationService.NavigateToDashboard();
                    _popupHelper.HidePopup();
                },
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = false
            });
        }

        public void AddValidationRules()
        {
            EmailAddress.Item1.Validations.Add(
                new IsNotNullOrEmptyRule<string>
                {
                    ValidationMessage = AppResources.FieldRequired
                });
            // The length rule is given bounds of 3 and 50 and shares the invalid-address message
            // with the format rule below.
            EmailAddress.Item1.Validations.Add(
                new IsLenghtValidRule<string>
                {
                    ValidationMessage = AppResources.InvalidEmailAddressError,
                    MaximumLength = 50,
                    MinimumLength = 3
                });
            EmailAddress.Item1.Validations.Add(
                new IsValidEmailRule<string>
                {
                    ValidationMessage = AppResources.InvalidEmailAddressError
                });

            // The confirmation field only has to be non-empty; comparing it with the first entry
            // is left to the rule on the whole pair.
            EmailAddress.Item2.Validations.Add(
                new IsNotNullOrEmptyRule<string>
                {
                    ValidationMessage = AppResources.FieldRequired
                }
            );

            EmailAddress.Validations.Add(
                new MatchPairValidationRule<string>
                {
                    ValidationMessage = AppResources.EmailAddressMismatch
                }
            );
        }

        private bool AreFieldsValid()
        {
            return EmailAddress.Validate();
        }
    }
}
